// UI toolkit replacement, written from its callers: a widget with its alpha.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}
