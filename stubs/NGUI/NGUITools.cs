// UI toolkit replacement, written from its callers: helpers.
using UnityEngine;

public static class NGUITools
{
	public static void Destroy(Object obj)
	{
		Object.Destroy(obj);
	}

	/// <summary>
	/// The first T on the object or on one of its parents.
	/// </summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T lFound = t.GetComponent<T>();
			if (lFound != null)
			{
				return lFound;
			}
		}
		return null;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject lChild = (GameObject)Object.Instantiate(prefab);
		lChild.transform.parent = parent.transform;
		lChild.transform.localPosition = Vector3.zero;
		lChild.transform.localScale = Vector3.one;
		return lChild;
	}

	public static Vector3 Round(Vector3 v)
	{
		return new Vector3((float)System.Math.Round(v.x), (float)System.Math.Round(v.y), (float)System.Math.Round(v.z));
	}
}
