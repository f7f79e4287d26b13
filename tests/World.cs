using System;
using System.IO;
using rechargedata;
using Xunit;

// The engine stand-in's scene and the sound groups are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A save database of the tests' own, which each test that reads it empties of played rounds and
/// configs first and fills itself.
/// </summary>
public static class World
{
	static World()
	{
		string lPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
		Directory.CreateDirectory(lPath);
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", lPath);
	}

	public static void resetData()
	{
		SQLite.Instance.command("DELETE FROM rounds; DELETE FROM configs; UPDATE users SET facebook_id = NULL").ExecuteNonQuery();
	}

	public static void round(object pMapId, int pStars, int pResult = 0, int pContributed = 0, string pUserId = "1")
	{
		SQLite.Instance.command("INSERT INTO rounds (user_id, map_id, stars, result, contributed) VALUES ($0, $1, $2, $3, $4)", pUserId, pMapId.ToString(), pStars, pResult, pContributed).ExecuteNonQuery();
	}
}
