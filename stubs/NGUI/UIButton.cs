// UI toolkit replacement, written from its callers: a button; current is the button whose click runs.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	private void OnClick()
	{
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}
