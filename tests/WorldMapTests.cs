/*
 * Checks the world-map screen end to end: each test seeds the save database through World, builds
 * the screen with Scenes.worldMap, then reads labels, sprites and active flags, or taps and
 * presses objects and inspects ScreenSwitcher, Scenes.sounds and the tooltip. Timed behaviour is
 * driven by EngineHost.Step, so delays are pinned by stepping just short of and just past them.
 * The switcher, the screen and Screen.width are shared statics, so the tests rely on running one
 * at a time.
 */
using System;
using Garravel;
using rechargedata;
using UnityEngine;
using Xunit;

public class WorldMapTests
{
	/// <summary>
	/// Tutorial played, sector 1 perfect (15 stars), one star on maps 6 to 10 and 12,345 kWh not yet
	/// contributed: 20 stars in all.
	/// </summary>
	private static WorldMapScreenController playedWorldMap()
	{
		// Clearing first makes the star and energy totals depend only on the rows added below.
		World.resetData();
		// Map 0 holds the tutorial round; its result of 12345 is the energy figure the screen
		// shows.
		World.round(0, 0, 12345);
		for (int i = 1; i <= 10; i++)
		{
			// Maps 1 to 5 get 3 stars each (15, so sector 1 is perfect) and maps 6 to 10 get 1
			// each (5), giving 20.
			World.round(i, i <= 5 ? 3 : 1);
		}
		return Scenes.worldMap();
	}

	/// <summary>
	/// Transform.Find returns null for a wrong path, so a mistyped path fails here with a null
	/// reference rather than an assertion message.
	/// </summary>
	private static string text(WorldMapScreenController pScreen, string pPath)
	{
		return pScreen.transform.Find(pPath).GetComponent<UILabel>().text;
	}

	[Fact]
	public void initOpensLocksAndRankLocksSectorsByProgress()
	{
		WorldMapScreenController lScreen = playedWorldMap();
		Assert.Equal("20/60", text(lScreen, "View/Stars_total/Stars"));
		Assert.Equal("12,345 kWh", text(lScreen, "View/Energy_total/value"));
		Assert.Equal("+12", text(lScreen, "View/Energy_total/Button/value"));
		Assert.False(lScreen.transform.Find("View/Tutorial").GetComponent<TweenScale>().enabled);
		Assert.True(lScreen.transform.Find("FullVersionBadge").gameObject.activeSelf);
		Transform lSector1 = Scenes.sector(lScreen, 1).transform;
		Transform lSector2 = Scenes.sector(lScreen, 2).transform;
		Assert.Equal("15/15", lSector1.Find("Stars").GetComponent<UILabel>().text);
		Assert.True(lSector1.Find("Perfect").gameObject.activeSelf);
		Assert.Equal("5/15", lSector2.Find("Stars").GetComponent<UILabel>().text);
		Assert.False(lSector2.Find("Perfect").gameObject.activeSelf);
		Assert.Equal("Wordmap-Check-Locked-FV-01", lSector2.Find("Normal").GetComponent<UISprite>().spriteName);
		Transform lSector3 = Scenes.sector(lScreen, 3).transform;
		Assert.True(lSector3.Find("rank_locked").gameObject.activeSelf);
		Assert.False(lSector3.Find("locked").gameObject.activeSelf);
		// Sector 3 asks for 25 stars and the save has 20, so it shows the rank lock rather than
		// the plain lock.
		Assert.Equal("25", lSector3.Find("rank_locked/Stars").GetComponent<UILabel>().text);
		Assert.False(Scenes.sector(lScreen, 4).transform.Find("rank_locked").gameObject.activeSelf);
		Assert.Empty(Scenes.sector(lScreen, 10).GetComponent<UIButton>().onClick);
	}

	[Fact]
	public void newSaveLocksEverySectorAndPulsesTheTutorial()
	{
		World.resetData();
		WorldMapScreenController lScreen = Scenes.worldMap();
		Assert.Equal("0/60", text(lScreen, "View/Stars_total/Stars"));
		Assert.Equal("0", text(lScreen, "View/Energy_total/Button/value"));
		Assert.True(lScreen.transform.Find("View/Tutorial").GetComponent<TweenScale>().enabled);
		Assert.Equal("btn_first_sector_locked", lScreen.GetComponent<ToolTipController>().triggers[0].locale);
		Assert.True(Scenes.sector(lScreen, 1).transform.Find("locked").gameObject.activeSelf);
		// With no rounds played, tapping a locked sector only plays the locked sound.
		Scenes.tap(Scenes.sector(lScreen, 2));
		Assert.Equal("Locked", Scenes.sounds());
	}

	[Fact]
	public void backAndAnOpenSectorSwitchScreens()
	{
		Scenes.tap(playedWorldMap().transform.Find("View/Back").gameObject);
		Assert.Equal(Screens.MAIN_START_SCREEN, ScreenSwitcher.screen.screen);
		Assert.Equal("Button-Back", Scenes.sounds());
		Assert.Null(UICamera.genericEventHandler);
		// A fresh screen is built because the first one was left by the back tap.
		Scenes.tap(Scenes.sector(playedWorldMap(), 1));
		Assert.Equal(Screens.MAP, ScreenSwitcher.screen.screen);
		Assert.Equal(1, ((Sector)ScreenSwitcher.screen.data["choosenSector"]).order);
		Assert.Equal("Button-Call-1", Scenes.sounds());
	}

	[Fact]
	public void trialSectorPastTheFirstOpensTheLockedPopup()
	{
		// Cleared first so that the final Assert.Null proves the tap opened only the popup and
		// switched no screen.
		ScreenSwitcher.screen = null;
		Scenes.tap(Scenes.sector(playedWorldMap(), 2));
		Assert.Equal(Screens.LOCKED_POPUP, ScreenSwitcher.popup.screen);
		Assert.Equal(3, ScreenSwitcher.popup.data["slide"]);
		Assert.Null(ScreenSwitcher.screen);
	}

	[Fact]
	public void purchaseEventHidesTheBadgeAndUnlocksSector2()
	{
		WorldMapScreenController lScreen = playedWorldMap();
		// The purchase event updates the already built screen in place, without building it again.
		CustomEvent.dispatchCrystalsBoughtPerIAP(new CustomEvent());
		Assert.False(lScreen.transform.Find("FullVersionBadge").gameObject.activeSelf);
		Assert.Equal("Wordmap-Check-Blue-01", Scenes.sector(lScreen, 2).transform.Find("Normal").GetComponent<UISprite>().spriteName);
		Assert.Equal("btn_sector_unlocked", Array.Find(lScreen.GetComponent<ToolTipController>().triggers, t => t.target == Scenes.sector(lScreen, 2)).locale);
	}

	[Fact]
	public void tutorialStopsMusicPlaysTheMovieAndOpensTheTutorialMap()
	{
		WorldMapScreenController lScreen = playedWorldMap();
		// A clip started in the music group lets the test see that the tutorial tap stops music at
		// once.
		SoundController lMusic = FSounds.PlaySound((AudioClip)Resources.Load("Sounds/UI/Locked"), "music", new FPlaySoundDescription(Facade.MUSIC_GROUP, 1f));
		Scenes.tap(lScreen.transform.Find("View/Tutorial").gameObject);
		Assert.False(lMusic.audioSource.isPlaying);
		// The screen switch is checked after two 0.02 s frames rather than right after the tap.
		EngineHost.Step(0.02f, 2);
		Assert.Equal(Screens.MINIGAME, ScreenSwitcher.screen.screen);
		// Map id "0" matches the tutorial round seeded by playedWorldMap.
		Assert.Equal("0", ScreenSwitcher.screen.data["chosenMap"]);
		Assert.Equal(GamePlayType.TUTORIAL, Facade.InstanceFacade.gameplayContext.type);
	}

	[Fact]
	public void badgeAndContributeOpenTheirPopups()
	{
		WorldMapScreenController lScreen = playedWorldMap();
		GameObject lBadge = lScreen.transform.Find("FullVersionBadge").gameObject;
		Scenes.tap(lBadge);
		Assert.Equal(Screens.BUYFULLVERSION_POPUP, ScreenSwitcher.popup.screen);
		Assert.Equal("Button-Normal", Scenes.sounds());
		ScreenSwitcher.popup = null;
		// At 1.9 s after the first tap the badge still ignores taps; after 0.2 s more (2.1 s) it
		// responds again, so its cooldown ends between those two times.
		EngineHost.Step(1.9f);
		Scenes.tap(lBadge);
		Assert.Null(ScreenSwitcher.popup);
		EngineHost.Step(0.2f);
		Scenes.tap(lBadge);
		Assert.Equal(Screens.BUYFULLVERSION_POPUP, ScreenSwitcher.popup.screen);
		// resetData clears facebook_id, so setting it here affects only the screen built on the
		// next line and no later test.
		SQLite.Instance.command("UPDATE users SET facebook_id = $0", "fb-1").ExecuteNonQuery();
		Scenes.tap(Scenes.worldMap().transform.Find("View/Energy_total/Button").gameObject);
		Assert.Equal(Screens.CONTRIBUTE_POPUP, ScreenSwitcher.popup.screen);
		Assert.Equal(true, ScreenSwitcher.popup.data["facebookconnected"]);
	}

	[Fact]
	public void tooltipShowsWhileHeldAfterTheDelayOnButtons()
	{
		WorldMapScreenController lScreen = playedWorldMap();
		ToolTipController lTooltip = lScreen.GetComponent<ToolTipController>();
		Scenes.press(Scenes.sector(lScreen, 3), true);
		// Five 0.1 s steps (0.5 s) are too short for the tooltip; the sixth (0.6 s) shows it.
		EngineHost.Step(0.1f, 5);
		Assert.False(lTooltip.tooltip.activeSelf);
		EngineHost.Step(0.1f);
		Assert.True(lTooltip.tooltip.activeSelf);
		Assert.Equal("SECTOR LOCKED", lTooltip.title.text);
		Scenes.press(Scenes.sector(lScreen, 3), false);
		// Releasing hides the tooltip at once, with no step needed.
		Assert.False(lTooltip.tooltip.activeSelf);

		// An extra trigger with reposition set checks where the tooltip is placed relative to its
		// position of x 100.
		ToolTipElm lPlain = new ToolTipElm { target = new GameObject("Plain"), locale = "btn_sector_unlocked", position = new Vector3(100f, 0f), reposition = true };
		ArrayWrapper.Add(ref lTooltip.triggers, lPlain);
		// The wider screen only has to hold during the step that places the tooltip; finally
		// restores 2048 for later tests even if the step throws.
		Screen.width = 2732;
		try
		{
			Scenes.press(lPlain.target, true);
			EngineHost.Step(0.02f);
		}
		finally
		{
			Screen.width = 2048;
		}
		Assert.True(lTooltip.tooltip.activeSelf);
		Assert.Equal("TAP TO CHOOSE A MAP IN THIS SECTOR.", lTooltip.content.text);
		// The expected x of 271 follows from x 100 under the 2732 width set above.
		Assert.Equal(271f, lTooltip.tooltip.transform.localPosition.x);
		Scenes.press(lPlain.target, false);
		// After Clean, the same press and step no longer show the tooltip.
		lTooltip.Clean();
		Scenes.press(lPlain.target, true);
		EngineHost.Step(0.02f);
		Assert.False(lTooltip.tooltip.activeSelf);
	}
}
