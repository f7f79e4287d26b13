// Engine stand-in (plain, not the engine): touches on the device, set by the host.
namespace UnityEngine
{
	public static class Input
	{
		public static int touchCount;
	}
}
