// Engine stand-in (plain, not the engine): persistentDataPath is a setting, the environment variable
// GAME_DATA_PATH, else the current folder.
namespace UnityEngine
{
	public static class Application
	{
		public static string persistentDataPath
		{
			get { return System.Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? System.IO.Directory.GetCurrentDirectory(); }
		}
	}
}
