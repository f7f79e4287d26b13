// Engine stand-in (plain, not the engine): the space a translation is given in.
namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}
}
