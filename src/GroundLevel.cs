/// <summary>
/// The floor a robot stands on.
/// </summary>
public class GroundLevel
{
	public int _level;

	public int getLevel()
	{
		return _level;
	}
}
