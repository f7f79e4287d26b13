/// <summary>
/// How a robot's line of sight looks for the player each update.
/// </summary>
public interface ILoSUpdateStrategy
{
	void Update();
}
