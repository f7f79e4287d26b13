// Engine stand-in (plain, not the engine): marks an editor menu command; nothing here reads it.
namespace UnityEngine
{
	public class ContextMenu : System.Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}
