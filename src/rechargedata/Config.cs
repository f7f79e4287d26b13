/*
 * Holds one string from the configs table, or the caller's default.
 */
namespace rechargedata
{
	public class Config
	{
		public readonly string value;

		public Config(string pValue)
		{
			value = pValue;
		}
	}
}
