/*
 * One maps row, holding its id and its sector's id, as Maps.getBySlug reads it.
 */
namespace rechargedata
{
	public class Map
	{
		public string _id;
		public string sector_id;
	}
}
