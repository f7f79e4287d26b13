using UnityEngine;

/// <summary>
/// Puts an interactive object of the game on a scene object.
/// </summary>
public class MBInteractiveObject : MonoBehaviour
{
	public InteractiveObject interactiveObject;
}
