using UnityEngine;

namespace Garravel
{
	/// <summary>
	/// Picks the set of UI images for the screen: "HD" from a height of 1536 pixels, else "SD".
	/// </summary>
	public class UIResourcesQualityController
	{
		public static readonly UIResourcesQualityController Instance = new UIResourcesQualityController();

		public string CurrentLevelPostfix
		{
			get { return Screen.height >= 1536 ? "HD" : "SD"; }
		}
	}
}
