// Engine stand-in (plain, not the engine): a text file loaded from Resources.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}
}
