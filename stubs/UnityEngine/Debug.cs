// Engine stand-in (plain, not the engine): the log.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
