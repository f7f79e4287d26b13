using UnityEngine;

public class VectorTools
{
	/// <summary>
	/// A copy of the vector plus the offsets.
	/// </summary>
	public static Vector3 cloneVector3(Vector3 pVector, float pX, float pY, float pZ)
	{
		return new Vector3(pVector.x + pX, pVector.y + pY, pVector.z + pZ);
	}

	/// <summary>
	/// A copy of the quaternion plus the offsets.
	/// </summary>
	public static Quaternion cloneQuaternion(Quaternion pQuaternion, float pX, float pY, float pZ, float pW)
	{
		return new Quaternion(pQuaternion.x + pX, pQuaternion.y + pY, pQuaternion.z + pZ, pQuaternion.w + pW);
	}
}
