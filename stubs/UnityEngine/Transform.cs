// Engine stand-in (plain, not the engine): position, rotation, scale and the hierarchy. World position
// is the parents' positions plus the local one: parent rotation and scale are left out.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform _parent;
		public List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 lPosition = position;
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
				position = lPosition;
			}
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public Vector3 forward { get { return rotation * new Vector3(0f, 0f, 1f); } }

		public Vector3 right { get { return rotation * new Vector3(1f, 0f, 0f); } }

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			localPosition = localPosition + (relativeTo == Space.World ? translation : rotation * translation);
		}

		/// <summary>
		/// Finds a descendant by a path of names such as "a/b".
		/// </summary>
		public Transform Find(string name)
		{
			Transform lFound = this;
			foreach (string lName in name.Split('/'))
			{
				lFound = lFound.children.Find(c => c.name == lName);
				if (lFound == null)
				{
					return null;
				}
			}
			return lFound;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}
	}
}
