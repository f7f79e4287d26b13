// Engine stand-in (plain, not the engine): a sound loaded from Resources, with its length in seconds.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}
}
