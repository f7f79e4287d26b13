/*
 * One sectors row as Sectors fills it, column by column.
 */
namespace rechargedata
{
	public class Sector
	{
		public string _id;
		public string name;
		public int order;
		public int rank_requirement;
	}
}
