// Plain stand-in for the ad service's banner: it shows no ads and only knows the screen it sits on.
using Garravel;
using UnityEngine;

public class AdDisplay : MonoBehaviour
{
	public SimpleScreen parent;
}
