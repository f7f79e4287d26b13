using UnityEngine;

public class RecursionTools
{
	/// <summary>
	/// The T of the first child of that name under pRoot; pRecursive searches below the children too.
	/// </summary>
	public static T findChildOfNameOfType<T>(GameObject pRoot, string pName, bool pRecursive)
	{
		foreach (Transform lChild in pRoot.transform.children)
		{
			T lFound = lChild.name == pName ? lChild.GetComponent<T>() : default(T);
			if (lFound == null && pRecursive)
			{
				lFound = findChildOfNameOfType<T>(lChild.gameObject, pName, true);
			}
			if (lFound != null)
			{
				return lFound;
			}
		}
		return default(T);
	}
}
