using System;

namespace Garravel
{
	/// <summary>
	/// An event of the game. crystalsBoughtPerIAP is the purchase event, raised once the store has sold
	/// something; nothing here sells, so only a test raises it.
	/// </summary>
	public class CustomEvent
	{
		public static event Action<CustomEvent> crystalsBoughtPerIAP;

		public static void dispatchCrystalsBoughtPerIAP(CustomEvent pEvent)
		{
			crystalsBoughtPerIAP?.Invoke(pEvent);
		}
	}
}
