/*
 * Covers the sound layer: Facade.PlaySound with a named description, FSounds groups addressed by
 * dotted paths whose volumes multiply, playing with no listener or with no clip, and AudioManager
 * muting by group. CLIP is the "Locked" sound, which the stub loads from the wav under Resources
 * beside the program.
 */
using Garravel;
using UnityEngine;
using Xunit;

public class SoundTests
{
	private static readonly AudioClip CLIP = (AudioClip)Resources.Load("Sounds/UI/Locked");

	[Fact]
	public void tapSoundPlaysThroughFacadeUntilItEnds()
	{
		Scenes.clear();
		SoundController lSound = Facade.PlaySound(new PlaySoundDescription("Button-Back", new FPlaySoundDescription("main.sfx", 0.5f)));
		Assert.Equal("Button-Back", lSound.audioSource.clip.name);
		Assert.True(lSound.audioSource.isPlaying);
		Assert.Equal(0.5f, lSound.audioSource.volume);
		Assert.Equal(new[] { lSound }, FSounds.GetSoundControllers("main.sfx"));
		// After 1.1 s of host time the sound has ended: it leaves the group's list and no
		// AudioSource remains on the main camera.
		EngineHost.Step(1.1f);
		Assert.Empty(FSounds.GetSoundControllers("main.sfx"));
		Assert.Null(Camera.main.GetComponent<AudioSource>());
	}

	[Fact]
	public void groupsMultiplyAndAdjustVolumeReachesOnlyThatGroup()
	{
		Scenes.clear();
		FSoundsGroup lGroup = FSoundsGroup.GetGroupByPath("chain.sfx");
		Assert.Equal("chain.sfx", lGroup.path);
		Assert.Equal("chain", lGroup.parent.path);
		Assert.Null(FSoundsGroup.GetGroupByPath("chain.none", false));
		lGroup.parent.soundTransform.volume = 0.5f;
		lGroup.soundTransform.volume = 0.5f;
		// The parent group's 0.5 times the group's 0.5 times the description's 0.5 gives 0.125.
		Assert.Equal(0.125f, FSounds.PlaySound(CLIP, "chained", new FPlaySoundDescription("chain.sfx", 0.5f)).audioSource.volume);

		FSoundsGroup.GetGroupByPath("adjust").soundTransform.volume = 0.5f;
		SoundController lSound = FSounds.PlaySound(CLIP, "sfx", new FPlaySoundDescription("adjust.sfx", 0.5f));
		SoundController lChildSound = FSounds.PlaySound(CLIP, "child", new FPlaySoundDescription("adjust.sfx.ui", 1f));
		// AdjustVolume takes effect on the next step. Before that step the sound is at 0.5 × 0.5 =
		// 0.25; afterwards it is 0.5 × 0.25 × 0.5 = 0.0625. The child group's sound stays at 0.5 ×
		// 1 = 0.5.
		FSoundsGroup.GetGroupByPath("adjust.sfx").AdjustVolume(0.25f);
		Assert.Equal(0.25f, lSound.audioSource.volume);
		EngineHost.Step(0.1f);
		Assert.Equal(0.0625f, lSound.audioSource.volume);
		Assert.Equal(0.5f, lChildSound.audioSource.volume);
	}

	[Fact]
	public void noListenerOrNoClipPlaysNothing()
	{
		// Once EngineHost.Clear has emptied the scene, PlaySound gives null. After Scenes.clear, a
		// null clip or an unknown sound name also gives null.
		EngineHost.Clear();
		Assert.Null(FSounds.PlaySound(CLIP, "unheard"));
		Scenes.clear();
		Assert.Null(FSounds.PlaySound(null, "missing"));
		Assert.Null(Facade.PlaySound(new PlaySoundDescription("no-such-sound", null)));
	}

	[Fact]
	public void audioManagerMutesByGroupAndKeepsTheFirstGroup()
	{
		AudioManager lManager = new AudioManager();
		AudioSource lMusic = new GameObject().AddComponent<AudioSource>();
		AudioSource lEffect = new GameObject().AddComponent<AudioSource>();
		lManager.addAudio(lMusic, 1);
		lManager.addAudio(lEffect, 2);
		// Registering the effect again under group 1 keeps its first group, 2. So muting group 2
		// mutes only the effect, while muting with no group reaches both.
		lManager.addAudio(lEffect, 1);
		lManager.mute(true, 2);
		Assert.False(lMusic.mute);
		Assert.True(lEffect.mute);
		lManager.mute(true);
		Assert.True(lMusic.mute);
		lManager.removeAudio(lMusic);
		// The music was removed before unmuting, so it stays muted while the effect is unmuted.
		lManager.mute(false);
		Assert.True(lMusic.mute);
		Assert.False(lEffect.mute);
		lManager.setVolume(0.3f, lEffect);
		Assert.Equal(0.3f, lEffect.volume);
	}
}
