using Microsoft.Data.Sqlite;
using UnityEngine;

namespace rechargedata
{
	public class Maps
	{
		/// <summary>
		/// How many maps have the value in the column; the column is the caller's own literal.
		/// </summary>
		public int numRows(string pColumn, string pValue)
		{
			return SQLite.Instance.queryInt("SELECT COUNT(*) FROM maps WHERE \"" + pColumn + "\" = $0", pValue);
		}

		/// <summary>
		/// Throws a UnityException when no map has the slug.
		/// </summary>
		public Map getBySlug(string pSlug)
		{
			using (SqliteDataReader lReader = SQLite.Instance.command("SELECT _id, sector_id FROM maps WHERE slug = $0", pSlug).ExecuteReader())
			{
				if (!lReader.Read())
				{
					throw new UnityException("No map " + pSlug);
				}
				Map lMap = new Map();
				lMap._id = lReader.GetString(0);
				lMap.sector_id = lReader.GetString(1);
				return lMap;
			}
		}
	}
}
