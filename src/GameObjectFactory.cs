/*
 * Loads prefabs from Resources and clones them. getGameObject casts the enum to an index into
 * PREFAB_PATHS, loads that path, instantiates it at the position with no rotation, then sets
 * whether it is active.
 */
using UnityEngine;

/// <summary>
/// Loads prefabs from Resources and makes objects of them.
/// </summary>
public class GameObjectFactory
{
	/// <summary>
	/// Entry order must follow PrefabEnum.
	/// </summary>
	public static readonly string[] PREFAB_PATHS = { "Prefabs/SoundsEnemy" };

	public Object GetPrototype(string pPath)
	{
		return Resources.Load(pPath);
	}

	public static Object InstantiateWithDebug(Object pOriginal)
	{
		return Object.Instantiate(pOriginal);
	}

	public static Object InstantiateWithDebug(Object pOriginal, Vector3 pPosition, Quaternion pRotation)
	{
		return Object.Instantiate(pOriginal, pPosition, pRotation);
	}

	public static GameObject getGameObject(PrefabEnum pPrefab, bool pActive, Vector3 pPosition)
	{
		GameObject lObject = (GameObject)InstantiateWithDebug(Resources.Load(PREFAB_PATHS[(int)pPrefab]), pPosition, Quaternion.identity);
		lObject.SetActive(pActive);
		return lObject;
	}
}
