// Engine stand-in (plain, not the engine): a 2D image loaded from Resources.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
