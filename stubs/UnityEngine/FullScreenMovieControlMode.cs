// Engine stand-in (plain, not the engine): how a full-screen movie may be controlled.
namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		Full
	}
}
