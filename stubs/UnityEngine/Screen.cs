// Engine stand-in (plain, not the engine): the device screen in pixels, set by the host.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 2048;
		public static int height = 1536;
	}
}
