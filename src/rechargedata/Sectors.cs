/*
 * Reads sectors rows through the shared SQLite instance. getAll and getBySectorId share one SELECT
 * and the read helper, which fills Sector objects by column position.
 */
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace rechargedata
{
	public class Sectors
	{
		/// <summary>
		/// "order" is quoted because ORDER is an SQL keyword.
		/// </summary>
		private const string SELECT = "SELECT _id, name, \"order\", rank_requirement FROM sectors";

		public List<Sector> getAll()
		{
			return read(SQLite.Instance.command(SELECT));
		}

		public Sector getBySectorId(string pId)
		{
			// The id is passed as parameter $0. An unknown id gives null, whereas Maps.getBySlug
			// throws.
			List<Sector> lSectors = read(SQLite.Instance.command(SELECT + " WHERE _id = $0", pId));
			return lSectors.Count > 0 ? lSectors[0] : null;
		}

		/// <summary>
		/// The best stars on each map of the sector, summed.
		/// </summary>
		public int getTotalStarsOnSector(string pId)
		{
			// A null user id makes Rounds count the rounds of all users.
			return SQLite.Instance.Rounds.bestResultInSum(null, "stars", pId);
		}

		private static List<Sector> read(SqliteCommand pCommand)
		{
			List<Sector> lSectors = new List<Sector>();
			using (SqliteDataReader lReader = pCommand.ExecuteReader())
			{
				while (lReader.Read())
				{
					Sector lSector = new Sector();
					lSector._id = lReader.GetString(0);
					lSector.name = lReader.GetString(1);
					lSector.order = lReader.GetInt32(2);
					lSector.rank_requirement = lReader.GetInt32(3);
					lSectors.Add(lSector);
				}
			}
			return lSectors;
		}
	}
}
