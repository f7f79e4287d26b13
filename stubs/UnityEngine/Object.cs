// Engine stand-in (plain, not the engine): the base of engine objects, with Instantiate, Destroy and FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// As in the engine, a destroyed object compares equal to null and converts to false.
		public static bool operator ==(Object a, Object b)
		{
			bool lANull = (object)a == null || a.destroyed;
			bool lBNull = (object)b == null || b.destroyed;
			return lANull || lBNull ? lANull && lBNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// This stub destroys at once and calls no OnDestroy, unlike Unity, which waits until the
		/// end of the frame and then calls OnDestroy.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject lObject)
			{
				lObject.transform.parent = null;
				lObject.destroyTree();
			}
			else if (o is Component lComponent)
			{
				lComponent.gameObject.components.Remove(lComponent);
				lComponent.destroyed = true;
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject lObject in EngineHost.scene)
			{
				Component lFound = lObject.activeInHierarchy ? lObject.components.Find(type.IsInstanceOfType) : null;
				if (lFound != null)
				{
					return lFound;
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the hierarchy with fresh components whose fields are copied; lists and arrays are
		/// copied too, references into the original hierarchy point at their copies and delegates are
		/// left out, as the engine does not serialize them. Awake runs once all are copied.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject lSource = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> lCopies = new Dictionary<Object, Object>();
			GameObject lCopy = copyTree(lSource, lCopies);
			foreach (KeyValuePair<Object, Object> lPair in lCopies)
			{
				for (Type t = lPair.Key.GetType(); lPair.Key is Component && t != typeof(Component); t = t.BaseType)
				{
					foreach (var lField in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
					{
						if (t != typeof(MonoBehaviour) && !typeof(Delegate).IsAssignableFrom(lField.FieldType))
						{
							lField.SetValue(lPair.Value, copyValue(lField.GetValue(lPair.Key), lCopies));
						}
					}
				}
			}
			lCopy.transform._parent = null;
			foreach (Object lObject in lCopies.Values)
			{
				(lObject as MonoBehaviour)?.call("Awake");
			}
			return lCopies[original];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object lCopy = Instantiate(original);
			Transform lTransform = lCopy is GameObject lObject ? lObject.transform : ((Component)lCopy).transform;
			lTransform.position = position;
			lTransform.rotation = rotation;
			return lCopy;
		}

		private static GameObject copyTree(GameObject pSource, Dictionary<Object, Object> pCopies)
		{
			// The copy keeps the source's name, whereas Unity appends "(Clone)" to the top
			// object's name.
			GameObject lCopy = new GameObject(pSource.name);
			lCopy.SetActive(pSource.activeSelf);
			pCopies[pSource] = lCopy;
			foreach (Component lComponent in pSource.components)
			{
				pCopies[lComponent] = lComponent is Transform ? lCopy.transform : lCopy.add(lComponent.GetType());
			}
			foreach (Transform lChild in pSource.transform.children)
			{
				copyTree(lChild.gameObject, pCopies);
			}
			return lCopy;
		}

		private static object copyValue(object pValue, Dictionary<Object, Object> pCopies)
		{
			if (pValue is Object lObject)
			{
				return pCopies.TryGetValue(lObject, out Object lCopy) ? lCopy : lObject;
			}
			if (pValue is Array lArray)
			{
				Array lCopy = (Array)lArray.Clone();
				for (int i = 0; i < lArray.Length; i++)
				{
					lCopy.SetValue(copyValue(lArray.GetValue(i), pCopies), i);
				}
				return lCopy;
			}
			if (pValue is IList lList && pValue.GetType().IsGenericType)
			{
				IList lCopy = (IList)Activator.CreateInstance(pValue.GetType());
				foreach (object lItem in lList)
				{
					lCopy.Add(copyValue(lItem, pCopies));
				}
				return lCopy;
			}
			return pValue;
		}
	}
}
