/*
 * The single users row. facebook_id is null when that column is NULL.
 */
namespace rechargedata
{
	public class User
	{
		public string _id;
		public string facebook_id;
	}
}
