// UI toolkit replacement, written from its callers: passes the clicks and presses its object gets on to delegates.
using System;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public Action<GameObject> onClick;
	public Action<GameObject, bool> onPress;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener lListener = go.GetComponent<UIEventListener>();
		return lListener != null ? lListener : go.AddComponent<UIEventListener>();
	}

	private void OnClick()
	{
		onClick?.Invoke(gameObject);
	}

	private void OnPress(bool isPressed)
	{
		onPress?.Invoke(gameObject, isPressed);
	}
}
