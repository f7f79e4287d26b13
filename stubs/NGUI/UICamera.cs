// UI toolkit replacement, written from its callers: the event state. The host delivers a press or a click through Notify.
using UnityEngine;

public static class UICamera
{
	public class MouseOrTouch
	{
		public GameObject last;
	}

	public static GameObject genericEventHandler;
	public static GameObject hoveredObject;
	public static MouseOrTouch currentTouch = new MouseOrTouch();

	/// <summary>
	/// Sends the event to the object, and to the generic handler as well.
	/// </summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go)
		{
			go.SendMessage(funcName, obj);
		}
		if (genericEventHandler && genericEventHandler != go)
		{
			genericEventHandler.SendMessage(funcName, obj);
		}
	}
}
