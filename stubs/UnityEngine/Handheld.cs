// Engine stand-in (plain, not the engine): the device. A full-screen movie "plays" at once: the app is
// paused and resumed, so every script in the scene gets OnApplicationPause(true) and then (false).
namespace UnityEngine
{
	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			foreach (bool lPaused in new[] { true, false })
			{
				foreach (GameObject lObject in EngineHost.scene.ToArray())
				{
					lObject.SendMessage("OnApplicationPause", lPaused);
				}
			}
		}
	}
}
