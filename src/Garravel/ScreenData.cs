using System.Collections;

namespace Garravel
{
	/// <summary>
	/// The screen to show and what it is handed.
	/// </summary>
	public class ScreenData
	{
		public readonly Screens screen;
		public readonly Hashtable data;

		public ScreenData(Screens pScreen, Hashtable pData = null)
		{
			screen = pScreen;
			data = pData;
		}
	}
}
