/// <summary>
/// The alarm state of a robot that its line of sight sets.
/// </summary>
public interface IRobotControl
{
	bool goToTheLastSeenPlayerPosition { get; set; }
	bool patrolAlarmed { get; set; }
	bool iAmAlarmed { get; set; }
	bool playerInView { get; set; }
}
