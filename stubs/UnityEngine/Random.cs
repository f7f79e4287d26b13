// Engine stand-in (plain, not the engine): random numbers.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random _random = new System.Random();

		public static float Range(float min, float max) { return min + (float)_random.NextDouble() * (max - min); }

		/// <summary>
		/// The top is left out.
		/// </summary>
		public static int Range(int min, int max) { return _random.Next(min, max); }
	}
}
