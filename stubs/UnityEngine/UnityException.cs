// Engine stand-in (plain, not the engine): an engine error.
namespace UnityEngine
{
	public class UnityException : System.Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}
}
