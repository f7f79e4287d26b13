using UnityEngine;

namespace Garravel
{
	/// <summary>
	/// Base of the game's screens: Init subscribes to the purchase event and Clean lets it go; the
	/// screen moves on through the ScreenSwitcher; isLocked, until Unlock, makes it ignore taps.
	/// </summary>
	public class SimpleScreen : MonoBehaviour
	{
		public bool isLocked;

		public virtual void Init(GameObject view, ScreenData data)
		{
			CustomEvent.crystalsBoughtPerIAP += CrystalsBoughtPerIAP;
		}

		public void Unlock()
		{
			isLocked = false;
		}

		protected void transitTo(ScreenData data)
		{
			ScreenSwitcher.transitTo(this, data);
		}

		protected void openPopup(ScreenData data)
		{
			ScreenSwitcher.openPopup(data);
		}

		protected virtual void CrystalsBoughtPerIAP(CustomEvent iapEvent)
		{
		}

		public virtual void Clean()
		{
			CustomEvent.crystalsBoughtPerIAP -= CrystalsBoughtPerIAP;
		}
	}
}
