// Engine stand-in (plain, not the engine): maths helpers.
namespace UnityEngine
{
	public static class Mathf
	{
		public static int Min(int a, int b) { return System.Math.Min(a, b); }
	}
}
