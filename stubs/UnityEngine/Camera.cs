// Engine stand-in (plain, not the engine): a camera; main is the first active one.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main { get { return FindObjectOfType(typeof(Camera)) as Camera; } }
	}
}
