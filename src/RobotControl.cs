using UnityEngine;

/// <summary>
/// A robot's root: at start it hands its id to its line of sight and sound scripts and starts them;
/// each frame it updates the line of sight.
/// </summary>
public class RobotControl : MonoBehaviour, IRobotControl
{
	public bool killed;
	public GroundLevel groundLevel = new GroundLevel();
	private RobotLineOfSightObject _lineOfSight;

	public bool goToTheLastSeenPlayerPosition { get; set; }
	public bool patrolAlarmed { get; set; }
	public bool iAmAlarmed { get; set; }
	public bool playerInView { get; set; }

	private void Start()
	{
		int lId = GetComponent<MBInteractiveObject>().interactiveObject.getId();
		_lineOfSight = GetComponentInChildren<RobotLineOfSightObject>();
		_lineOfSight.myID = lId;
		_lineOfSight.CustomStart();
		RobotSoundControl lSoundControl = GetComponentInChildren<RobotSoundControl>();
		lSoundControl.myID = lId;
		lSoundControl.customStart();
	}

	private void Update()
	{
		_lineOfSight.updateLoS();
	}
}
