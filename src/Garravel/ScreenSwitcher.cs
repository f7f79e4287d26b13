namespace Garravel
{
	/// <summary>
	/// The one screen switcher: moving on cleans the current screen and records the next one; a popup is
	/// recorded over the screen.
	/// </summary>
	public static class ScreenSwitcher
	{
		public static ScreenData screen;
		public static ScreenData popup;

		public static void transitTo(SimpleScreen pCurrent, ScreenData pNext)
		{
			pCurrent.Clean();
			screen = pNext;
			popup = null;
		}

		public static void openPopup(ScreenData pPopup)
		{
			popup = pPopup;
		}
	}
}
