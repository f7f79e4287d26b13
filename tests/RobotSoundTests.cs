/*
 * Drives RobotSoundControl on an oil overseer robot placed by Scenes.robot: playing and stopping
 * sounds by type, the percentage chance of common sounds, the oil-spot voice, and the idle timer.
 * The sounds helper returns the control and hands back the SoundsEnemy child, where the tests look
 * for the AudioSource components the control adds.
 */
using UnityEngine;
using Xunit;

public class RobotSoundTests
{
	private static RobotSoundControl sounds(out GameObject pHolder)
	{
		RobotControl lRobot = Scenes.robot(GameElements.ROBOT_05_OIL_OVERSEER, new Vector3(0f, 0f, 20f));
		pHolder = lRobot.transform.Find("SoundsEnemy").gameObject;
		return lRobot.GetComponent<RobotSoundControl>();
	}

	[Fact]
	public void soundsPlayAndStopByTypeWithTheirConfig()
	{
		RobotSoundControl lSounds = sounds(out GameObject lHolder);
		// The SoundVoice source is already registered with the shared audio manager before any
		// sound plays.
		Assert.True(GFTools.audioManager._audios.ContainsKey(lHolder.transform.Find("SoundVoice").GetComponent<AudioSource>()));
		Assert.True(lSounds.playSoundAlt(new SoundParams(SoundNames.ROBOT_IDLE_SOUND, 1)));
		AudioSource lSource = lHolder.GetComponent<AudioSource>();
		Assert.Equal("oilseeker_idle_02", lSource.clip.name);
		// The idle clip plays with its configured volume 0.5, minimum distance 1 and maximum
		// distance 20.
		Assert.Equal(new[] { 0.5f, 1f, 20f }, new[] { lSource.volume, lSource.minDistance, lSource.maxDistance });
		// Asking to omit the sound when one is already playing refuses the request and leaves the
		// clip as it was.
		Assert.False(lSounds.playSoundAlt(new SoundParams(SoundNames.ROBOT_IDLE_SOUND, 0, pOmitWhenAlreadyPlaying: true)));
		Assert.Equal("oilseeker_idle_02", lSource.clip.name);
		// This call adds a second AudioSource to the holder instead of reusing the first.
		Assert.True(lSounds.playSoundAlt(SoundNames.ROBOT_IDLE_SOUND, 0, false, true));
		Assert.Equal(2, lHolder.GetComponents<AudioSource>().Length);
		Assert.True(lSounds.stopSoundAlt(SoundNames.ROBOT_IDLE_SOUND));
		Assert.False(lSource.isPlaying);
		// Stopping reports true the first time and false once nothing of that type is playing.
		// LASER is not played for this robot, and Clean removes the source from the audio manager.
		Assert.False(lSounds.stopSoundAlt(SoundNames.ROBOT_IDLE_SOUND));
		Assert.False(lSounds.playSoundAlt(new SoundParams(RobotSoundControl.LASER)));
		lSounds.Clean();
		Assert.False(GFTools.audioManager._audios.ContainsKey(lSource));
	}

	[Fact]
	public void commonSoundPlaysWithItsPercentageChance()
	{
		RobotSoundControl lSounds = sounds(out GameObject lHolder);
		for (int i = 0; i < 50; i++)
		{
			// A 0 percent chance never plays in 50 tries and adds no source. At 100 percent a
			// hybrid_hit clip always plays.
			Assert.False(lSounds.randomizeRobotCommonSoundWithPercentage(new SoundParams(RobotSoundControl.BEING_HIT), 0));
		}
		Assert.Null(lHolder.GetComponent<AudioSource>());
		Assert.True(lSounds.randomizeRobotCommonSoundWithPercentage(new SoundParams(RobotSoundControl.BEING_HIT), 100));
		Assert.StartsWith("hybrid_hit_0", lHolder.GetComponent<AudioSource>().clip.name);
		Assert.True(lSounds.stopRobotCommonSound(RobotSoundControl.BEING_HIT));
	}

	[Fact]
	public void oilSpotVoiceDoesNotCutAnotherVoice()
	{
		RobotSoundControl lSounds = sounds(out GameObject lHolder);
		AudioSource lVoice = lHolder.transform.Find("SoundVoice").GetComponent<AudioSource>();
		lVoice.clip = (AudioClip)Resources.Load("Sounds/UI/Locked");
		lVoice.Play();
		// The oil-spot voice does not replace "Locked" while SoundVoice is playing it, and
		// NPC_SPOTTED reads as playing meanwhile.
		lSounds.playOrStopSound(RobotSoundControl.VOICE_ON_OIL_SPOT, true);
		Assert.Equal("Locked", lVoice.clip.name);
		Assert.True(lSounds.isSoundClipActiveAndPlaying(RobotSoundControl.NPC_SPOTTED));
		lVoice.Stop();
		lSounds.playOrStopSound(RobotSoundControl.VOICE_ON_OIL_SPOT, true);
		Assert.StartsWith("oilseeker_spotting_oil_", lVoice.clip.name);
		// Once the voice is free, the oil-spot clip plays with volume 0.9, minimum distance 2 and
		// maximum distance 30. Stopping it clears NPC_SPOTTED.
		Assert.Equal(new[] { 0.9f, 2f, 30f }, new[] { lVoice.volume, lVoice.minDistance, lVoice.maxDistance });
		lSounds.playOrStopSound(RobotSoundControl.VOICE_ON_OIL_SPOT, false);
		Assert.False(lSounds.isSoundClipActiveAndPlaying(RobotSoundControl.NPC_SPOTTED));
	}

	[Fact]
	public void idleSoundPlaysAfterFiveToSeventeenSeconds()
	{
		sounds(out GameObject lHolder);
		// Nine half-second steps make 4.5 s with no idle sound yet. Twenty-five more bring the
		// total to 17 s, by which time an idle clip plays.
		EngineHost.Step(0.5f, 9);
		Assert.Null(lHolder.GetComponent<AudioSource>());
		EngineHost.Step(0.5f, 25);
		Assert.StartsWith("oilseeker_idle_0", lHolder.GetComponent<AudioSource>().clip.name);
	}
}
