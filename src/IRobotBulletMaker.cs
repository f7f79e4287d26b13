/// <summary>
/// A robot part that fires while the player is in view.
/// </summary>
public interface IRobotBulletMaker
{
	void turnOnOffPlayerInView(bool pPlayerInView);
}
