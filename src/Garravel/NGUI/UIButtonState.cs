using UnityEngine;

namespace Garravel.NGUI
{
	/// <summary>
	/// The look of a button in its states; the armory only holds it.
	/// </summary>
	public class UIButtonState : MonoBehaviour
	{
	}
}
