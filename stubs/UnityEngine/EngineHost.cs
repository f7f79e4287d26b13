// Host side of the engine stand-in, not engine API: example/ and tests register prefabs here and run
// frames as the engine does.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal const float EPSILON = 0.0001f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>
		/// Seconds of frame time passed so far.
		/// </summary>
		public static float time;

		/// <summary>
		/// The prefab leaves the scene and Resources.Load(path) returns it.
		/// </summary>
		public static void RegisterPrefab(string path, GameObject prefab)
		{
			prefabs[path] = prefab;
			leaveScene(prefab);
		}

		private static void leaveScene(GameObject pObject)
		{
			scene.Remove(pObject);
			foreach (Transform lChild in pObject.transform.children)
			{
				leaveScene(lChild.gameObject);
			}
		}

		/// <summary>
		/// Runs frames of deltaTime each: Start once, Update, then due coroutines and Invokes, on the
		/// enabled scripts of active objects.
		/// </summary>
		public static void Step(float deltaTime, int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				time += deltaTime;
				foreach (MonoBehaviour lBehaviour in behaviours())
				{
					if (!lBehaviour.started)
					{
						lBehaviour.started = true;
						lBehaviour.call("Start");
					}
				}
				foreach (MonoBehaviour lBehaviour in behaviours())
				{
					lBehaviour.call("Update");
				}
				foreach (MonoBehaviour lBehaviour in behaviours())
				{
					lBehaviour.tick();
				}
			}
		}

		private static List<MonoBehaviour> behaviours()
		{
			List<MonoBehaviour> lFound = new List<MonoBehaviour>();
			foreach (GameObject lObject in scene.ToArray())
			{
				if (lObject.activeInHierarchy)
				{
					lFound.AddRange(System.Array.FindAll(lObject.GetComponents<MonoBehaviour>(), b => b.enabled));
				}
			}
			return lFound;
		}

		/// <summary>
		/// Destroys every scene object and forgets the prefabs, for the next scene.
		/// </summary>
		public static void Clear()
		{
			foreach (GameObject lObject in scene.ToArray())
			{
				Object.Destroy(lObject);
			}
			prefabs.Clear();
		}
	}
}
