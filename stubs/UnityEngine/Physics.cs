// Engine stand-in (plain, not the engine): a line is blocked by an object with an enabled collider
// lying within half a unit of it; objects at either end are left out.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Linecast(Vector3 start, Vector3 end)
		{
			Vector3 lLine = end - start;
			foreach (GameObject lObject in EngineHost.scene)
			{
				Collider lCollider = lObject.GetComponent<Collider>();
				Vector3 lPoint = lObject.transform.position;
				if (lCollider == null || !lCollider.enabled || !lObject.activeInHierarchy || Vector3.Distance(lPoint, start) <= 0.5f || Vector3.Distance(lPoint, end) <= 0.5f)
				{
					continue;
				}
				float lAlong = System.Math.Clamp(Vector3.Dot(lPoint - start, lLine) / Vector3.Dot(lLine, lLine), 0f, 1f);
				if (Vector3.Distance(lPoint, start + lLine * lAlong) <= 0.5f)
				{
					return true;
				}
			}
			return false;
		}
	}
}
