// UI toolkit replacement, written from its callers: a scale tween that reaches its end at once.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale lTween = go.GetComponent<TweenScale>();
		go.transform.localScale = scale;
		return lTween != null ? lTween : go.AddComponent<TweenScale>();
	}
}
