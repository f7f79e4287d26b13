using System;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

namespace rechargedata
{
	/// <summary>
	/// The game database in Application.persistentDataPath, made from the schema-and-seed text asset
	/// Data/schema when it is new.
	/// </summary>
	public class SQLite
	{
		public const string FILE_NAME = "recharge.db";

		private static SQLite _instance;
		private readonly SqliteConnection _connection;

		public readonly Configs Configs = new Configs();
		public readonly Sectors Sectors = new Sectors();
		public readonly Maps Maps = new Maps();
		public readonly Rounds Rounds = new Rounds();

		public static SQLite Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SQLite(Path.Combine(Application.persistentDataPath, FILE_NAME));
				}
				return _instance;
			}
		}

		private SQLite(string pPath)
		{
			bool lIsNew = !File.Exists(pPath);
			_connection = new SqliteConnection("Data Source=" + pPath);
			_connection.Open();
			if (lIsNew)
			{
				command(((TextAsset)Resources.Load("Data/schema")).text).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// A command whose values are the parameters $0, $1, ...; null is NULL.
		/// </summary>
		public SqliteCommand command(string pSql, params object[] pValues)
		{
			SqliteCommand lCommand = _connection.CreateCommand();
			lCommand.CommandText = pSql;
			for (int i = 0; i < pValues.Length; i++)
			{
				lCommand.Parameters.AddWithValue("$" + i, pValues[i] ?? DBNull.Value);
			}
			return lCommand;
		}

		public int queryInt(string pSql, params object[] pValues)
		{
			return Convert.ToInt32(command(pSql, pValues).ExecuteScalar());
		}
	}
}
