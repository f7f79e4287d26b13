// Engine stand-in (plain, not the engine): marks an object that Physics.Linecast hits.
namespace UnityEngine
{
	public class Collider : Behaviour
	{
	}
}
