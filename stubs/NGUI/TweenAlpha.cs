// UI toolkit replacement, written from its callers: an alpha tween that sets the widget's end value at once.
using UnityEngine;

public static class TweenAlpha
{
	public static void Begin(GameObject go, float duration, float alpha)
	{
		go.GetComponent<UIWidget>().alpha = alpha;
	}
}
