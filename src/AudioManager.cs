/*
 * Keeps a registry of audio sources, each stored once with an optional group number, so that all
 * registered sources, or only those in one group, can be muted together.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager
{
	//================================PUBLIC AND PROTECTED MEMBER VARIABLES================================
	private const int _NO_GROUP = -1;
	
	public Dictionary <AudioSource, AudioStruct> _audios;
	
	//================================CONSTRUCTOR/DESTRUCTOR/INIT/DEINIT================================
	public AudioManager()
	{
		this._audios = new Dictionary <AudioSource, AudioStruct> ();
	}
	
	public void mute(bool pEnable, int pGroup = _NO_GROUP)
	{
		Dictionary <AudioSource, AudioStruct>.ValueCollection values = _audios.Values;
		if (pGroup == _NO_GROUP)
		{
			foreach (AudioStruct elementValue in values)
			{
				elementValue.mute(pEnable);
			}
		} else {
			foreach (AudioStruct elementValue in values)
			{
				if (elementValue.audioGroup == pGroup)
				{
					elementValue.mute(pEnable);
				}
			}
		}
	}

	/// <summary>
	/// Works on any source, whether it is registered or not.
	/// </summary>
	public void setVolume(float pVolume, AudioSource pAudioSource){
		pAudioSource.volume = pVolume;
	}
	
	public void addAudio(AudioSource pAudio, int pGroup = _NO_GROUP)
	{
		// A source that is already registered is ignored, so it keeps the group it was first added
		// with.
		if (_audios.ContainsKey(pAudio) == true)
		{
			return;
		}
		
		AudioStruct lAudios_str = new AudioStruct(pAudio, pGroup);
		_audios.Add(pAudio, lAudios_str);
	}
	
	public void removeAudio(AudioSource pAudioSource)
	{
		if (_audios.ContainsKey(pAudioSource) == false)
		{
			return;
		}
		_audios.Remove(pAudioSource);
	}
}
