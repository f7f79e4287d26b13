using UnityEngine;

public class Main
{
	/// <summary>
	/// The scene's "Player".
	/// </summary>
	public static GameObject GetPlayer()
	{
		return GameObject.Find("Player");
	}
}
