namespace Garravel
{
	public class ArrayWrapper
	{
		/// <summary>
		/// Appends the item; a null array becomes one of that item.
		/// </summary>
		public static void Add<T>(ref T[] pArray, T pItem)
		{
			System.Array.Resize(ref pArray, pArray == null ? 1 : pArray.Length + 1);
			pArray[pArray.Length - 1] = pItem;
		}
	}
}
