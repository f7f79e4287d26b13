/// <summary>
/// What the next game is played as, and on which map.
/// </summary>
public class GamePlayContext
{
	public readonly GamePlayType type;
	public readonly string mapId;

	public GamePlayContext(GamePlayType pType, string pMapId)
	{
		type = pType;
		mapId = pMapId;
	}
}
