// UI toolkit replacement, written from its callers: a callback in a button's list.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	private readonly Callback _callback;

	public EventDelegate(Callback call)
	{
		_callback = call;
	}

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate(callback));
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		return list.RemoveAll(d => d._callback == callback) > 0;
	}

	/// <summary>
	/// Runs a copy of the list, so a callback may remove itself.
	/// </summary>
	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate lDelegate in list.ToArray())
		{
			lDelegate._callback();
		}
	}
}
