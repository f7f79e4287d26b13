/*
 * Checks robot sight and alarm state on robots placed by Scenes.robot. seenAt moves the player,
 * steps the host one 0.1 s frame and asks the "Robot" object's sight whether it sees the player.
 * Sight depends on facing, range and Physics.Linecast, which the stub blocks with any enabled
 * collider within half a unit of the line.
 */
using UnityEngine;
using Xunit;

public class RobotTests
{
	private static RobotLineOfSightObject lineOfSight(RobotControl pRobot)
	{
		return pRobot.GetComponentInChildren<RobotLineOfSightObject>();
	}

	private static bool seenAt(Vector3 pPosition)
	{
		global::Main.GetPlayer().transform.position = pPosition;
		EngineHost.Step(0.1f);
		return lineOfSight(GameObject.Find("Robot").GetComponent<RobotControl>()).isSeeingPlayer();
	}

	[Fact]
	public void robotSeesThePlayerInFrontAndInRangeWithNothingBetween()
	{
		RobotControl lRobot = Scenes.robot(GameElements.ROBOT_03_SQUAD_MACHINE, new Vector3(0f, 0f, -3f));
		Assert.True(lineOfSight(lRobot).isSeeingPlayer());
		Assert.True(lRobot.iAmAlarmed && lRobot.playerInView);
		Assert.True(lRobot.GetComponent<RobotBulletMaker>()._playerInView);
		// Seeing the player raises the alarm and sets playerInView on the robot and on its bullet
		// maker. A point behind the robot clears the bullet maker's flag, and points too far to
		// the side or too far ahead are not seen.
		Assert.False(seenAt(new Vector3(0f, 0f, 3f)));
		Assert.False(lRobot.GetComponent<RobotBulletMaker>()._playerInView);
		Assert.False(seenAt(new Vector3(4f, 0f, -1f)));
		Assert.False(seenAt(new Vector3(0f, 0f, -6f)));
		Assert.True(seenAt(new Vector3(2f, 0f, -4f)));
		// Adding an enabled collider close to the line towards (2,0,-4) blocks the spot that was
		// seen a moment before.
		new GameObject("Wall").AddComponent<Collider>().transform.position = new Vector3(1f, 0f, -2.5f);
		Assert.False(seenAt(new Vector3(2f, 0f, -4f)));
	}

	[Fact]
	public void startPlacesTheTypesStartTransformsAndMarkersByRow()
	{
		RobotControl lRobot = Scenes.robot(GameElements.ROBOT_01_LASER, new Vector3(0f, 0f, 20f));
		Assert.Equal(new Vector3(0f, 0f, -1f), lRobot.transform.Find("GunRoot/LoSStartTransform").localPosition);
		Assert.Equal(new Vector3(1f, 0f, 0f), lRobot.transform.Find("GunRoot/LoSStartTransformRightSide").localPosition);
		// This type gets three markers with the middle one left null; the outer ones sit at x = -1
		// and x = 1, both at z = -5. For this type the sight distance at z -5.5 comes back as 777.
		Transform[] lMarkers = lineOfSight(lRobot)._losDirectionTransforms;
		Assert.Equal(3, lMarkers.Length);
		Assert.Null(lMarkers[1]);
		Assert.Equal(new Vector3(-1f, 0f, -5f), lMarkers[0].position);
		Assert.Equal(new Vector3(1f, 0f, -5f), lMarkers[2].position);
		Assert.Equal(777f, lineOfSight(lRobot).getLoSDistance(new Vector3(0f, 0f, -5.5f)));
		// This is a quarter turn about y. After CustomStart places the markers again, (-1,0,-5)
		// turned by it is (-5,0,1); the test compares within 0.001 for float error.
		lRobot.transform.rotation = new Quaternion(0f, 0.70710677f, 0f, 0.70710677f);
		lineOfSight(lRobot).CustomStart();
		Assert.True(Vector3.Distance(new Vector3(-5f, 0f, 1f), lineOfSight(lRobot)._losDirectionTransforms[0].position) < 0.001f);
		// Adding 10000 to the type gives the plain distance 5.5 in place of 777.
		lRobot = Scenes.robot(10000 + GameElements.ROBOT_01_LASER, new Vector3(0f, 0f, 20f));
		Assert.Equal(5.5f, lineOfSight(lRobot).getLoSDistance(new Vector3(0f, 0f, -5.5f)));
	}

	[Fact]
	public void anotherFloorClearsTheAlarmOnce()
	{
		RobotControl lRobot = Scenes.robot(GameElements.ROBOT_03_SQUAD_MACHINE, new Vector3(0f, 0f, -3f));
		lRobot.patrolAlarmed = true;
		// Putting the player on another floor clears the alarm, playerInView, patrolAlarmed and
		// the bullet maker's flag within one step. Raising the alarm again afterwards is not
		// cleared, so this happens only once.
		GridControl.getInstance().playerPosition[2] = 1;
		EngineHost.Step(0.1f);
		Assert.False(lineOfSight(lRobot).isAlarmed());
		Assert.False(lRobot.iAmAlarmed || lRobot.playerInView || lRobot.patrolAlarmed);
		Assert.False(lRobot.GetComponent<RobotBulletMaker>()._playerInView);
		lRobot.iAmAlarmed = true;
		EngineHost.Step(0.1f);
		Assert.True(lRobot.iAmAlarmed);
	}

	[Fact]
	public void killedOrFarRobotsLeaveTheirSightAsItIs()
	{
		RobotControl lRobot = Scenes.robot(GameElements.ROBOT_03_SQUAD_MACHINE, new Vector3(0f, 0f, -3f));
		// A killed robot keeps its last sight, so it still reports seeing the player at a spot
		// behind it. Back alive, a player 16 units out is not seen, and at 17 units the robot
		// leaves an alarm it already has untouched.
		lRobot.killed = true;
		Assert.True(seenAt(new Vector3(0f, 0f, 3f)));
		lRobot.killed = false;
		Assert.False(seenAt(new Vector3(0f, 0f, -16f)));
		lRobot.iAmAlarmed = true;
		Assert.False(seenAt(new Vector3(0f, 0f, -17f)));
		Assert.True(lRobot.iAmAlarmed);
	}
}
