/// <summary>
/// Ways a game can be played; the tutorial is the only value.
/// </summary>
public enum GamePlayType
{
	TUTORIAL
}
