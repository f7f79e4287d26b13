using UnityEngine;

/// <summary>
/// Sees the player when in range by getLoSDistance, in front of the robot within the width its two
/// end markers span, and with no collider on the line from the centre start transform.
/// </summary>
public class RaycastLoSUpdate : ILoSUpdateStrategy
{
	private RobotLineOfSightObject _lineOfSight;

	public RaycastLoSUpdate(RobotLineOfSightObject pLineOfSight)
	{
		_lineOfSight = pLineOfSight;
	}

	public void Update()
	{
		Transform[] lMarkers = _lineOfSight._losDirectionTransforms;
		Vector3 lLeft = lMarkers[0].position;
		Vector3 lRight = lMarkers[lMarkers.Length - 1].position;
		Vector3 lRobot = _lineOfSight._myRootTransform.position;
		Vector3 lPlayer = _lineOfSight._player.position;
		Vector3 lToPlayer = lPlayer - lRobot;
		Vector3 lAcross = lRight - lLeft;
		// In front: on the markers' side of the robot. Within: the player's offset along the markers'
		// line is at most half of its length.
		bool lSeen = _lineOfSight.getLoSDistance(lPlayer) != 777f
			&& Vector3.Dot(lToPlayer, (lLeft + lRight) * 0.5f - lRobot) > 0f
			&& System.Math.Abs(Vector3.Dot(lToPlayer, lAcross)) <= Vector3.Dot(lAcross, lAcross) * 0.5f
			&& !Physics.Linecast(_lineOfSight._LoSStartTransformCenter.position, lPlayer);
		_lineOfSight._playerSeenInThisTurn = lSeen;
		_lineOfSight._irobotControl.playerInView = lSeen;
		_lineOfSight._irobotControl.iAmAlarmed = lSeen;
		_lineOfSight._robotBulletMaker.turnOnOffPlayerInView(lSeen);
	}
}
