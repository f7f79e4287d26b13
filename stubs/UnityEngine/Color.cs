// Engine stand-in (plain, not the engine): a colour.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color black { get { return new Color { a = 1f }; } }
	}
}
