using UnityEngine;

/// <summary>
/// Game framework tools; audioManager is the game's one AudioManager.
/// </summary>
public class GFTools
{
	public static readonly AudioManager audioManager = new AudioManager();

	/// <summary>
	/// Registers the source with the game's AudioManager, so muting and volume reach it.
	/// </summary>
	public static void prepareAudioSource(AudioSource pAudioSource)
	{
		audioManager.addAudio(pAudioSource);
	}
}
