/// <summary>
/// The game grid; playerPosition is the player's tile {x, y, floor}, set as the player moves.
/// </summary>
public class GridControl
{
	private static GridControl _instance;

	public int[] playerPosition = new int[3];

	public static GridControl getInstance()
	{
		if (_instance == null)
		{
			_instance = new GridControl();
		}
		return _instance;
	}
}
