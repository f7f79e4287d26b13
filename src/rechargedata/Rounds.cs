namespace rechargedata
{
	/// <summary>
	/// The rounds the user played: map, stars, result in kWh and whether it was contributed.
	/// </summary>
	public class Rounds
	{
		/// <summary>
		/// The best value of the column on each map, summed over the maps; a null user counts every
		/// user's rounds and a null sector every sector's. The column is the caller's own literal.
		/// </summary>
		public int bestResultInSum(string pUserId, string pColumn, string pSectorId)
		{
			return SQLite.Instance.queryInt("SELECT IFNULL(SUM(best), 0) FROM (SELECT MAX(r.\"" + pColumn + "\") AS best"
				+ " FROM rounds r JOIN maps m ON m._id = r.map_id WHERE ($0 IS NULL OR r.user_id = $0)"
				+ " AND ($1 IS NULL OR m.sector_id = $1) GROUP BY r.map_id)", pUserId, pSectorId);
		}

		/// <summary>
		/// The kWh of the user's rounds with that contributed flag, summed.
		/// </summary>
		public int resultInSum(string pUserId, int pContributed)
		{
			return SQLite.Instance.queryInt("SELECT IFNULL(SUM(result), 0) FROM rounds WHERE user_id = $0 AND contributed = $1", pUserId, pContributed);
		}

		public bool hasPlayedTutorial()
		{
			return SQLite.Instance.queryInt("SELECT COUNT(*) FROM rounds r JOIN maps m ON m._id = r.map_id WHERE m.type = 'tutorial'") > 0;
		}

		/// <summary>
		/// Whether the map of that global order has a round with stars.
		/// </summary>
		public bool hasStarsForRound(int pOrder)
		{
			return SQLite.Instance.queryInt("SELECT COUNT(*) FROM rounds r JOIN maps m ON m._id = r.map_id WHERE m.\"order\" = $0 AND r.stars > 0", pOrder) > 0;
		}
	}
}
