namespace rechargedata
{
	/// <summary>
	/// An armory item: active and looted hold Data flags, type is its rarity ("common", "uncommon",
	/// "rare"), and user_id is set once a user owns it.
	/// </summary>
	public class Item
	{
		public int active;
		public int amount;
		public int looted;
		public string user_id;
		public string type;

		public Item Clone()
		{
			return (Item)MemberwiseClone();
		}
	}
}
