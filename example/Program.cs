/*
 * Drives three demos on scenes built by Scenes, advancing time with EngineHost.Step and printing
 * what results. The world map part taps objects and reads the static ScreenSwitcher.screen and
 * popup to see where each tap leads. The armory part drags an item onto a drop slot and then onto
 * nothing. The robot part moves the player around one robot and later lets another robot idle.
 * Each Scenes builder clears the scene first, so objects from an earlier part do not carry over.
 */
using System;
using System.Collections;
using System.IO;
using Garravel;
using rechargedata;
using UnityEngine;

/// <summary>
/// The game's host: builds each scene, runs its frames as the engine does, and prints what the screens
/// show. The save database is recharge.db in GAME_DATA_PATH, else in the current folder.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// The printed save path joins the same folder and file name that the database uses.
		Console.WriteLine("== World map, save " + Path.Combine(Application.persistentDataPath, SQLite.FILE_NAME));
		WorldMapScreenController lWorldMap = Scenes.worldMap();
		Console.Write(Scenes.show(lWorldMap.gameObject));
		GameObject lSector1 = Scenes.sector(lWorldMap, 1);
		Scenes.press(lSector1, true);
		// Seven 0.1 s frames keep sector 1 held for 0.7 s before the tooltip is read.
		EngineHost.Step(0.1f, 7);
		ToolTipController lTooltip = lWorldMap.GetComponent<ToolTipController>();
		Console.WriteLine("held on sector 1, tooltip: " + lTooltip.title.text + " / " + lTooltip.content.text);
		Scenes.press(lSector1, false);
		tap(lWorldMap.transform.Find("View/Energy_total/Button").gameObject);
		tap(lWorldMap.transform.Find("FullVersionBadge").gameObject);
		tap(Scenes.sector(lWorldMap, 2));
		tap(lSector1);
		// Rebuilds the map from a cleared scene, so the tutorial tap starts on a freshly
		// initialised screen.
		lWorldMap = Scenes.worldMap();
		tap(lWorldMap.transform.Find("View/Tutorial").gameObject);
		EngineHost.Step(0.1f, 3);
		Console.WriteLine("after the movie: " + describe(ScreenSwitcher.screen) + ", gameplay " + Facade.InstanceFacade.gameplayContext?.type);

		Console.WriteLine("== Armory");
		ArmoryScreen lArmory = Scenes.armory(new Item { amount = 3, type = "rare", user_id = "1" });
		Console.WriteLine("getAttribute(\"power\"): " + lArmory.getAttribute("power").name);
		UIDragDropItem lItem = lArmory.transform.Find("Inventory/Item0").GetComponent<UIDragDropItem>();
		GameObject lDragged = lItem.StartDrag();
		Console.WriteLine("dragging, sell zone shown: " + lArmory.transform.Find("Overlay/sell").gameObject.activeSelf + ", sounds: " + Scenes.sounds());
		lDragged.GetComponent<UIDragDropItem>().Release(lArmory.transform.Find("LeftDrop").gameObject);
		Console.Write("dropped on the left slot:\n" + Scenes.show(lArmory.leftItem.gameObject, "  "));
		// This release lands on no surface, so the armory controller drops the kept item and no
		// slot takes it.
		lItem.StartDrag().GetComponent<UIDragDropItem>().Release(null);
		Console.WriteLine("dropped on nothing, sounds: " + Scenes.sounds() + ", inventory holds " + lItem.transform.parent.children.Count);

		Console.WriteLine("== Robot line of sight");
		RobotControl lRobot = Scenes.robot(GameElements.ROBOT_03_SQUAD_MACHINE, new Vector3(0f, 0f, -3f));
		RobotLineOfSightObject lLineOfSight = lRobot.GetComponentInChildren<RobotLineOfSightObject>();
		// The robot stands at the origin facing -z, so the first spot is in front of it, the
		// second behind it and the third off to one side.
		foreach (Vector3 lPosition in new[] { new Vector3(0f, 0f, -3f), new Vector3(0f, 0f, 3f), new Vector3(4f, 0f, -1f) })
		{
			// The global:: prefix reaches the Main type, because inside this class Main names the
			// method.
			global::Main.GetPlayer().transform.position = lPosition;
			EngineHost.Step(0.1f);
			Console.WriteLine("player at " + lPosition + ": seen " + lLineOfSight.isSeeingPlayer() + ", alarmed " + lRobot.iAmAlarmed + ", LoS distance " + lLineOfSight.getLoSDistance(lPosition));
		}

		Console.WriteLine("== Robot sounds");
		lRobot = Scenes.robot(GameElements.ROBOT_05_OIL_OVERSEER, new Vector3(0f, 0f, 20f));
		RobotSoundControl lSounds = lRobot.GetComponent<RobotSoundControl>();
		// Thirty-four frames of 0.5 s make up the 17 s that the next line reports.
		EngineHost.Step(0.5f, 34);
		Console.WriteLine("after 17 s, idle clip: " + lRobot.transform.Find("SoundsEnemy").GetComponent<AudioSource>().clip.name);
		lSounds.playOrStopSound(RobotSoundControl.VOICE_ON_OIL_SPOT, true);
		AudioSource lVoice = lRobot.transform.Find("SoundsEnemy/SoundVoice").GetComponent<AudioSource>();
		Console.WriteLine("oil spotted, voice: " + lVoice.clip.name + " at volume " + lVoice.volume + ", playing " + lSounds.isSoundClipActiveAndPlaying(RobotSoundControl.NPC_SPOTTED));
		Console.WriteLine("common hit sound at 100%: " + lSounds.randomizeRobotCommonSoundWithPercentage(new SoundParams(RobotSoundControl.BEING_HIT), 100));
		lSounds.Clean();
	}

	private static void tap(GameObject pObject)
	{
		// Clearing the popup first means the printed popup can only be one that this tap opened.
		ScreenSwitcher.popup = null;
		Scenes.tap(pObject);
		Console.WriteLine("tap " + pObject.name + ": sounds " + Scenes.sounds() + ", screen " + describe(ScreenSwitcher.screen) + ", popup " + describe(ScreenSwitcher.popup));
		EngineHost.Step(1.1f);
	}

	private static string describe(ScreenData pData)
	{
		if (pData == null)
		{
			return "-";
		}
		string lText = pData.screen.ToString();
		// A screen with no data prints only its name.
		foreach (DictionaryEntry lEntry in pData.data ?? new Hashtable())
		{
			lText += " " + lEntry.Key + "=" + (lEntry.Value is Sector lSector ? lSector.name : lEntry.Value);
		}
		return lText;
	}
}
