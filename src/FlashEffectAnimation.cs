using UnityEngine;

/// <summary>
/// A flash played over a part of the armory; the armory only holds it.
/// </summary>
public class FlashEffectAnimation : MonoBehaviour
{
}
