namespace rechargedata
{
	public class ContributionDetails
	{
		/// <summary>
		/// One crystal for each full 1,000 kWh.
		/// </summary>
		public static int getCrystals(int pKWh)
		{
			return pKWh / 1000;
		}
	}
}
