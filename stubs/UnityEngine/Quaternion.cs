// Engine stand-in (plain, not the engine): a rotation.
namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Vector3 lAxis = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 lTwice = Vector3.Cross(lAxis, point) * 2f;
			return point + lTwice * rotation.w + Vector3.Cross(lAxis, lTwice);
		}
	}
}
