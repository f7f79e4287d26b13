// Engine stand-in (plain, not the engine): a scene object holding a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool _active = true;

		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)add(typeof(Transform));
			EngineHost.scene.Add(this);
		}

		public bool activeSelf { get { return _active; } }

		public bool activeInHierarchy
		{
			get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// This stub only stores the flag, whereas Unity also runs OnEnable or OnDisable on the
			// object's scripts.
			_active = value;
		}

		internal Component add(Type type)
		{
			Component lComponent = (Component)Activator.CreateInstance(type);
			lComponent.gameObject = this;
			components.Add(lComponent);
			return lComponent;
		}

		public T AddComponent<T>() where T : Component
		{
			// Only Awake is called here, whereas Unity also calls OnEnable at once.
			T lComponent = (T)add(typeof(T));
			(lComponent as MonoBehaviour)?.call("Awake");
			return lComponent;
		}

		public T GetComponent<T>()
		{
			T[] lFound = GetComponents<T>();
			return lFound.Length > 0 ? lFound[0] : default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> lFound = new List<T>();
			foreach (Component lComponent in components)
			{
				if (lComponent is T lMatch)
				{
					lFound.Add(lMatch);
				}
			}
			return lFound.ToArray();
		}

		public static GameObject Find(string name)
		{
			return EngineHost.scene.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method of that name, with the value when it takes one, on every behaviour here.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour lBehaviour in GetComponents<MonoBehaviour>())
			{
				lBehaviour.call(methodName, value);
			}
		}

		internal void destroyTree()
		{
			foreach (Transform lChild in transform.children.ToArray())
			{
				lChild.gameObject.destroyTree();
			}
			foreach (Component lComponent in components)
			{
				lComponent.destroyed = true;
			}
			destroyed = true;
			EngineHost.scene.Remove(this);
		}
	}
}
