// Engine stand-in (plain, not the engine): a coroutine goes on at the next frame.
namespace UnityEngine
{
	public class WaitForEndOfFrame
	{
	}
}
