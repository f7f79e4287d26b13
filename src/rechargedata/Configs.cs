namespace rechargedata
{
	public class Configs
	{
		/// <summary>
		/// The stored value of the key, else the default.
		/// </summary>
		public Config getByKey(string pKey, string pDefaultValue)
		{
			object lValue = SQLite.Instance.command("SELECT value FROM configs WHERE key = $0", pKey).ExecuteScalar();
			return new Config(lValue == null ? pDefaultValue : (string)lValue);
		}
	}
}
