// Engine stand-in (plain, not the engine): a part of a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			// Includes inactive children, unlike Unity, which skips them by default.
			T[] lFound = GetComponentsInChildren<T>();
			return lFound.Length > 0 ? lFound[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> lFound = new List<T>(GetComponents<T>());
			foreach (Transform lChild in transform.children)
			{
				lFound.AddRange(lChild.GetComponentsInChildren<T>());
			}
			return lFound.ToArray();
		}
	}
}
