// Engine stand-in (plain, not the engine): the ears of the scene.
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
	}
}
