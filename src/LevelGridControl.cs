/// <summary>
/// The level's grid.
/// </summary>
public class LevelGridControl
{
	private static LevelGridControl _instance;

	public static LevelGridControl getInstance()
	{
		if (_instance == null)
		{
			_instance = new LevelGridControl();
		}
		return _instance;
	}
}
