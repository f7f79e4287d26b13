// Engine stand-in (plain, not the engine): an image.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
