/// <summary>
/// The game's screens and popups.
/// </summary>
public enum Screens
{
	MAIN_START_SCREEN,
	MAP,
	MINIGAME,
	LOCKED_POPUP,
	CONTRIBUTE_POPUP,
	BUYFULLVERSION_POPUP
}
