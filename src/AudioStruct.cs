using UnityEngine;

/// <summary>
/// A source registered with the AudioManager, with the group it was added in.
/// </summary>
public struct AudioStruct
{
	public AudioSource audioSource;
	public int audioGroup;

	public AudioStruct(AudioSource pAudioSource, int pGroup)
	{
		this.audioSource = pAudioSource;
		this.audioGroup = pGroup;
	}

	public void mute(bool pEnable)
	{
		audioSource.mute = pEnable;
	}
}
