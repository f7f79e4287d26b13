/*
 * Flag values for Item.active and Item.looted; only NO, which is zero, is named.
 */
namespace rechargedata
{
	public class Data
	{
		public enum ITEM_ACTIVATED
		{
			NO = 0
		}

		public enum ITEM_LOOTED
		{
			NO = 0
		}
	}
}
