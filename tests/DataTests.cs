/*
 * Seeds the shared SQLite.Instance through the World helpers and checks the rounds, sectors,
 * configs and maps queries against it. Each test calls World.resetData first so that rows left by
 * other tests do not count.
 */
using rechargedata;
using UnityEngine;
using Xunit;

public class DataTests
{
	private static SQLite db { get { return SQLite.Instance; } }

	[Fact]
	public void bestResultInSumTakesEachMapsBestRound()
	{
		World.resetData();
		World.round(1, 2);
		World.round(1, 3);
		World.round(2, 1);
		World.round(6, 3);
		World.round(7, 2, pUserId: "2");
		// For user "1" the best rounds are 3 stars on map 1, 1 on map 2 and 3 on map 6, giving 7.
		// User "2"'s round is left out. With sector "1" the expected 4 is 3 from map 1 plus 1 from
		// map 2.
		Assert.Equal(7, db.Rounds.bestResultInSum("1", "stars", null));
		Assert.Equal(4, db.Rounds.bestResultInSum("1", "stars", "1"));
		Assert.Equal(5, db.Sectors.getTotalStarsOnSector("2"));
		Assert.Equal(0, db.Sectors.getTotalStarsOnSector("4"));
	}

	[Fact]
	public void resultInSumCountsOnlyRoundsWithThatFlag()
	{
		World.resetData();
		World.round(1, 0, 1500);
		World.round(2, 0, 700, 1);
		World.round(3, 0, 2600);
		// Rounds flagged 0 sum to 1500 + 2600 = 4100, and the single round flagged 1 gives 700.
		// That 4100 is expected to be worth 4 crystals.
		Assert.Equal(4100, db.Rounds.resultInSum("1", 0));
		Assert.Equal(700, db.Rounds.resultInSum("1", 1));
		Assert.Equal(4, ContributionDetails.getCrystals(4100));
	}

	[Fact]
	public void roundChecksNeedStarsOnThatMapOrAPlayedTutorial()
	{
		World.resetData();
		World.round(5, 0);
		// A round with 0 stars on map 5 does not count as having stars and does not mark the
		// tutorial as played. After a 1-star round on map 5 and a round on map 0, both checks
		// hold, and map 4 still has none.
		Assert.False(db.Rounds.hasStarsForRound(5));
		Assert.False(db.Rounds.hasPlayedTutorial());
		World.round(5, 1);
		World.round(0, 0);
		Assert.True(db.Rounds.hasStarsForRound(5));
		Assert.False(db.Rounds.hasStarsForRound(4));
		Assert.True(db.Rounds.hasPlayedTutorial());
	}

	[Fact]
	public void lookupsGiveStoredRowsOrTheirFallback()
	{
		World.resetData();
		// Configs give the fallback value until a row is stored under the key. Maps hold 20 story
		// rows, an unknown slug throws UnityException, sectors come back in order 1 to 4, and an
		// unknown sector id gives null.
		Assert.Equal("fallback", db.Configs.getByKey("test-key", "fallback").value);
		db.command("INSERT INTO configs VALUES ($0, $1)", "test-key", "stored").ExecuteNonQuery();
		Assert.Equal("stored", db.Configs.getByKey("test-key", "fallback").value);
		Assert.Equal(20, db.Maps.numRows("type", "story"));
		Assert.Equal("1", db.Maps.getBySlug("tutorial").sector_id);
		Assert.Throws<UnityException>(() => db.Maps.getBySlug("no-such-map"));
		Assert.Equal(new[] { 1, 2, 3, 4 }, db.Sectors.getAll().ConvertAll(s => s.order));
		Assert.Null(db.Sectors.getBySectorId("9"));
		Assert.Equal("1", new FacadeDataWrapper().User._id);
	}
}
