/*
 * Sets up and runs a robot's line-of-sight check against the player. CustomStart must run first.
 * It caches the player, the robot's control components and the grid singletons. It then finds the
 * line-of-sight start markers in the robot's hierarchy, by a path that depends on robot type, pins
 * them to fixed local offsets, and spawns direction markers offset by the view distance and width.
 * After that, updateLoS is called repeatedly. It returns early for a dead robot, a distant unseen
 * player or a player on another ground level, and otherwise hands the work to a RaycastLoSUpdate
 * built with this object.
 */
using UnityEngine;

public class RobotLineOfSightObject : MonoBehaviour
{
	public RobotControl _robotControl;
	private bool _isSeeingPlayer;
	public Transform[] _losDirectionTransforms;
	public Transform _LoSStartTransformCenter;
	public Transform _LoSStartTransformRight;
	public Transform _LoSStartTransformLeft;
	public Transform _LoSStartTransformRightSide;
	public Transform _LoSStartTransformLeftSide;
	public IRobotBulletMaker _robotBulletMaker;
	public IRobotControl _irobotControl;
	public LevelGridControl _levelGridControl;
	public GridControl _gridControl;
	public bool _playerSeenInThisTurn;
	public Transform _player;
	public ILoSUpdateStrategy updateStrategy;
	public int _myLoSDistance;
	public Transform _myRootTransform;
	public Transform _transformRoot;
	private Vector3 _initialRootPosition;
	private Quaternion _initialRootRotation;
	/// <summary>
	/// Defaults to 2. CustomStart and setLoSWidthAndDistance turn it into a robot type and a table
	/// index, so it should be assigned before CustomStart runs.
	/// </summary>
	private int _myID = 2;
	/// <summary>
	/// True while the player is on the robot's level. It lets updateLoS clear the alarm flags only
	/// on the first call after the player leaves that level, not on every call.
	/// </summary>
	private bool _updateLos = true;

	public int myID {
		get {
			return _myID;
		}
		set {
			_myID = value;
		}
	}

	public void CustomStart() {
		_player = Main.GetPlayer().transform;
		_irobotControl = transform.root.gameObject.GetComponent<IRobotControl>();
		_myRootTransform = transform.root.transform;
		_robotControl = transform.root.gameObject.GetComponent<RobotControl>();
		_levelGridControl = LevelGridControl.getInstance();
		_gridControl = GridControl.getInstance();
		_transformRoot = transform.root;

		// Takes the first behaviour on the root that implements IRobotBulletMaker. If there is
		// none, the field is left as it was.
		MonoBehaviour[] lBehaviours = _transformRoot.gameObject.GetComponents<MonoBehaviour>();
		foreach(MonoBehaviour lBehaviour in lBehaviours) {
			if(lBehaviour is IRobotBulletMaker) {
				_robotBulletMaker = lBehaviour as IRobotBulletMaker;
				break;
			}
		}

		// Laser robots keep their markers under a GunRoot child. Type 1015 uses
		// RecursionTools.findChildOfNameOfType from the root object. Every other type uses
		// Transform.Find, which looks only at direct children of the root and returns null when no
		// child matches.
		if(GameElements.getRobotTypeID(myID) == GameElements.ROBOT_01_LASER) {
			_LoSStartTransformCenter = transform.root.Find("GunRoot").Find("LoSStartTransform");
			_LoSStartTransformRight = transform.root.Find("GunRoot").Find("LoSStartTransformRight");
			_LoSStartTransformLeft = transform.root.Find("GunRoot").Find("LoSStartTransformLeft");
			_LoSStartTransformRightSide = transform.root.Find("GunRoot").Find("LoSStartTransformRightSide");
			_LoSStartTransformLeftSide = transform.root.Find("GunRoot").Find("LoSStartTransformLeftSide");
		} else if(GameElements.getRobotTypeID(myID) == 1015) {
			GameObject lRoot = transform.root.gameObject;
			_LoSStartTransformCenter = RecursionTools.findChildOfNameOfType<Transform>(lRoot, "LoSStartTransform", true);
			_LoSStartTransformRight = RecursionTools.findChildOfNameOfType<Transform>(lRoot, "LoSStartTransformRight", true);
			_LoSStartTransformLeft = RecursionTools.findChildOfNameOfType<Transform>(lRoot, "LoSStartTransformLeft", true);
			_LoSStartTransformRightSide = RecursionTools.findChildOfNameOfType<Transform>(lRoot, "LoSStartTransformRightSide", true);
			_LoSStartTransformLeftSide = RecursionTools.findChildOfNameOfType<Transform>(lRoot, "LoSStartTransformLeftSide", true);
		} else {
			_LoSStartTransformCenter = transform.root.Find("LoSStartTransform");
			_LoSStartTransformRight = transform.root.Find("LoSStartTransformRight");
			_LoSStartTransformLeft = transform.root.Find("LoSStartTransformLeft");
			_LoSStartTransformRightSide = transform.root.Find("LoSStartTransformRightSide");
			_LoSStartTransformLeftSide = transform.root.Find("LoSStartTransformLeftSide");
		}
		// Overwrites the markers' prefab positions with fixed local offsets. This runs after
		// whichever lookup branch was taken.
		overrideLoSStartTransforms();

		// Snapshot of the root's pose at start. Every direction marker is spawned from it, so each
		// marker begins at the robot's position and rotation.
		_initialRootRotation = VectorTools.cloneQuaternion(_transformRoot.rotation, 0f, 0f, 0f, 0f);
		_initialRootPosition = VectorTools.cloneVector3(_transformRoot.position, 0f, 0f, 0f);

		// With this false, only the first and last slots get markers and the inner slots stay
		// null. Example: a width of 2 gives an array of 2*2+1 = 5, with markers at indices 0 and 4
		// only.
		bool lCreateAllDirections = false;
		int lWidthDistance = 0;
		int lViewDistance = 0;
		// Both start at 0, so a robot type with no case in setLoSWidthAndDistance gets an array of
		// length 1 and a view distance of 0. Index 0 is then both first and last, so it still gets
		// a marker.
		setLoSWidthAndDistance(ref lWidthDistance, ref lViewDistance);
		_myLoSDistance = lViewDistance;
		_losDirectionTransforms = new Transform[lWidthDistance * 2 + 1];
		for(int i = 0; i < _losDirectionTransforms.Length; i++) {
			if(!lCreateAllDirections && i != 0 && i != _losDirectionTransforms.Length - 1) {
				continue;
			}
			// A blank object is instantiated through GameObjectFactory and the template itself is
			// destroyed, leaving only the copy.
			GameObject lTemplate = new GameObject();
			GameObject lDirection = GameObjectFactory.InstantiateWithDebug(lTemplate, _initialRootPosition, _initialRootRotation) as GameObject;
			Destroy(lTemplate);
			_losDirectionTransforms[i] = lDirection.transform;
			// Parented to the robot root so the marker moves and turns with the robot.
			_losDirectionTransforms[i].parent = _transformRoot;
			// Moves the marker lViewDistance units opposite to its own forward axis. That axis
			// matches the root's, because the marker was spawned with the root's rotation.
			_losDirectionTransforms[i].Translate(_losDirectionTransforms[i].forward * -lViewDistance, Space.World);
			// Then shifts the marker sideways along the root's right axis by i minus the width.
			// Example: a width of 2 puts index 0 two units to the left and index 4 two units to
			// the right.
			_losDirectionTransforms[i].Translate(_transformRoot.right * (i - lWidthDistance), Space.World);
		}
		// Stored one higher than the view distance, and getLoSDistance subtracts the 1 again. With
		// a view distance of 5 it stores 6 and accepts distances up to 5.
		_myLoSDistance++;
		updateStrategy = new RaycastLoSUpdate(this);
	}

	/// <summary>
	/// Reads width and view distance, in tiles, from per-type tables in GamePlay.Enemy.RobotLoS,
	/// indexed by GamePlay.Enemy.getMyIDInArray(myID). A type with no case leaves both ref values
	/// as the caller passed them.
	/// </summary>
	public void setLoSWidthAndDistance(ref int lWidthDistance, ref int lViewDistance) {
		switch(GameElements.getRobotTypeID(myID)) {
		// Type 1015 reads the ROBOT01_SPRING tables.
		case 1015:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT01_SPRING_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT01_SPRING_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_01_LASER:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT01_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT01_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_02_MELEE_BASE:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT02_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT02_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_03_SQUAD_MACHINE:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT03_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT03_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_04_RANGED_FAST:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT04_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT04_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_05_OIL_OVERSEER:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT05_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT05_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_06_HEAVY:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT06_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT06_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_07_AMBUSHER:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT07_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT07_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_08_TRACK_LLIGHT:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT08_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT08_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_09_TRACK_HEAVY:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT09_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT09_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_10_DRILL_BOT:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT10_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT10_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_11_SWARMER:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT11_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT11_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		case GameElements.ROBOT_12_SWARM_BOT:
			lWidthDistance = GamePlay.Enemy.RobotLoS.ROBOT12_WIDTH_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			lViewDistance = GamePlay.Enemy.RobotLoS.ROBOT12_VIEW_TILE_DISTANCE[GamePlay.Enemy.getMyIDInArray(myID)];
			break;
		}
	}

	/// <summary>
	/// Unity's implicit bool conversion skips markers that were not found or were destroyed. The
	/// centre marker sits at local z -1, left and right sit one unit to either side of it, and the
	/// side markers sit at z 0.
	/// </summary>
	private void overrideLoSStartTransforms() {
		if(_LoSStartTransformCenter) {
			_LoSStartTransformCenter.localPosition = new Vector3(0f, 0f, -1f);
		}
		if(_LoSStartTransformLeft) {
			_LoSStartTransformLeft.localPosition = new Vector3(-1f, 0f, -1f);
		}
		if(_LoSStartTransformLeftSide) {
			_LoSStartTransformLeftSide.localPosition = new Vector3(-1f, 0f, 0f);
		}
		if(_LoSStartTransformRight) {
			_LoSStartTransformRight.localPosition = new Vector3(1f, 0f, -1f);
		}
		if(_LoSStartTransformRightSide) {
			_LoSStartTransformRightSide.localPosition = new Vector3(1f, 0f, 0f);
		}
	}

	public void updateLoS() {
		if(_robotControl == null) {
			Debug.Log("_robotControl == null");
			return;
		}
		// A dead robot does no checks at all and keeps whatever flags it last had.
		if(_robotControl.killed) {
			return;
		}
		Vector3 lRobotPosition = _robotControl.transform.position;
		// Heights are equalized so only horizontal distance counts. Beyond 15 units the check is
		// skipped, but only while the player has not been seen this turn, so a player who has been
		// spotted is still processed when far away.
		lRobotPosition.y = _player.position.y;
		if(!_playerSeenInThisTurn && Vector3.Distance(lRobotPosition, _player.position) > 15f) {
			return;
		}
		// Compares the robot's ground level with the third component of the grid's player
		// position. On a mismatch, the first call clears the seen flag, four flags on the robot
		// control and the bullet maker's player-in-view state. Later calls during the same
		// mismatch just return.
		if(_robotControl.groundLevel.getLevel() != _gridControl.playerPosition[2]) {
			if(_updateLos) {
				_playerSeenInThisTurn = false;
				_irobotControl.goToTheLastSeenPlayerPosition = false;
				_irobotControl.patrolAlarmed = false;
				_irobotControl.iAmAlarmed = false;
				_irobotControl.playerInView = false;
				_robotBulletMaker.turnOnOffPlayerInView(false);
				_updateLos = false;
			}
			return;
		}
		// Re-arms the reset for the next time the levels differ.
		_updateLos = true;
		// updateStrategy is only assigned at the end of CustomStart.
		if(updateStrategy != null) {
			updateStrategy.Update();
		}
	}

	public float getLoSDistance(Vector3 tileVector3) {
		float lDistance = Vector3.Distance(_myRootTransform.position, tileVector3);
		// Returns the straight-line distance from the root when it is within the view distance
		// (see the +1 in CustomStart). Anything farther returns the fixed value 777f instead.
		if(lDistance <= _myLoSDistance - 1) {
			return lDistance;
		}
		return 777f;
	}

	/// <summary>
	/// This and isSeeingPlayer report the same flag, which updateLoS clears when the player changes
	/// level.
	/// </summary>
	public bool isAlarmed() {
		return _playerSeenInThisTurn;
	}

	public bool isSeeingPlayer() {
		return _playerSeenInThisTurn;
	}
}
