using Microsoft.Data.Sqlite;

namespace rechargedata
{
	/// <summary>
	/// The player's data: the one user, made with the database on first run, and the database.
	/// </summary>
	public class FacadeDataWrapper
	{
		public SQLite dataProvider
		{
			get { return SQLite.Instance; }
		}

		public User User
		{
			get
			{
				using (SqliteDataReader lReader = dataProvider.command("SELECT _id, facebook_id FROM users").ExecuteReader())
				{
					lReader.Read();
					User lUser = new User();
					lUser._id = lReader.GetString(0);
					lUser.facebook_id = lReader.IsDBNull(1) ? null : lReader.GetString(1);
					return lUser;
				}
			}
		}
	}
}
