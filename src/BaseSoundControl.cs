using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the clips a SoundNames table gives for a sound type, from a resource folder, on the holder:
/// one AudioSource per sound type, unless a new source or an object of its own is asked for. Volume and
/// min/max distance come from the sound config.
/// </summary>
public class BaseSoundControl : ISoundControl
{
	private GameObject _holder;
	private Dictionary<string, string[]> _soundNames;
	private string _resourceFolder;
	private Dictionary<string, AudioSource> _typeAudioSources = new Dictionary<string, AudioSource>();
	private List<AudioSource> _audioSources = new List<AudioSource>();

	/// <summary>
	/// pPreload loads the clips now rather than at their first play.
	/// </summary>
	public BaseSoundControl(GameObject pHolder, Dictionary<string, string[]> pSoundNames, string pResourceFolder, bool pPreload)
	{
		_holder = pHolder;
		_soundNames = pSoundNames;
		_resourceFolder = pResourceFolder;
		if (pPreload)
		{
			SoundsPreloadControl.AppendSoundsAccordingToSoundNames(pSoundNames, pResourceFolder);
		}
	}

	public bool playSound(string soundType, int pForceSoundIndex = -1, bool loop = false, bool pGenerateNewAudioSource = false, bool pOmitWhenAlreadyPlaying = false, bool pCreateStandaloneGO = false)
	{
		return playSound(new SoundParams(soundType, pForceSoundIndex, loop, pGenerateNewAudioSource, pOmitWhenAlreadyPlaying, pCreateStandaloneGO));
	}

	/// <summary>
	/// False when there is no clip for the type, or when asked to skip and its source plays.
	/// </summary>
	public bool playSound(SoundParams pSoundParams)
	{
		string[] lNames;
		if (!_soundNames.TryGetValue(pSoundParams.soundType, out lNames) || lNames.Length == 0)
		{
			return false;
		}
		AudioSource lSource = getAudioSource(pSoundParams);
		if (pSoundParams.omitWhenAlreadyPlaying && lSource.isPlaying)
		{
			return false;
		}
		int lIndex = pSoundParams.forceSoundIndex >= 0 ? pSoundParams.forceSoundIndex : Random.Range(0, lNames.Length);
		AudioClip lClip = SoundsPreloadControl.getSound(_resourceFolder + lNames[lIndex]);
		SoundsXMLConfigController.SoundStruct lStruct = SoundsXMLConfigController.GetMySoundStruct(lClip.name);
		lSource.clip = lClip;
		lSource.loop = pSoundParams.loop;
		lSource.volume = lStruct.volume;
		lSource.minDistance = lStruct.min;
		lSource.maxDistance = lStruct.max;
		lSource.Play();
		return true;
	}

	private AudioSource getAudioSource(SoundParams pSoundParams)
	{
		bool lShared = !pSoundParams.generateNewAudioSource && !pSoundParams.createStandaloneGO;
		AudioSource lSource;
		if (lShared && _typeAudioSources.TryGetValue(pSoundParams.soundType, out lSource))
		{
			return lSource;
		}
		GameObject lOwner = _holder;
		if (pSoundParams.createStandaloneGO)
		{
			lOwner = new GameObject(pSoundParams.soundType);
			lOwner.transform.position = _holder.transform.position;
		}
		lSource = lOwner.AddComponent<AudioSource>();
		GFTools.prepareAudioSource(lSource);
		_audioSources.Add(lSource);
		if (lShared)
		{
			_typeAudioSources[pSoundParams.soundType] = lSource;
		}
		return lSource;
	}

	/// <summary>
	/// Stops the type's source; false when it was not playing.
	/// </summary>
	public bool stopSound(string soundType)
	{
		AudioSource lSource;
		if (!_typeAudioSources.TryGetValue(soundType, out lSource) || !lSource.isPlaying)
		{
			return false;
		}
		lSource.Stop();
		return true;
	}

	public bool randomizePlaySoundWithPercentage(string pSoundType, int pPercentage, bool pLoop = false)
	{
		return randomizePlaySoundWithPercentage(new SoundParams(pSoundType, -1, pLoop), pPercentage);
	}

	/// <summary>
	/// Plays with a chance of pPercentage in 100: 0 never plays, 100 always does.
	/// </summary>
	public bool randomizePlaySoundWithPercentage(SoundParams pSoundParams, int pPercentage)
	{
		return Random.Range(0, 100) < pPercentage && playSound(pSoundParams);
	}

	/// <summary>
	/// Stops and lets go of every source this control made.
	/// </summary>
	public void Clean()
	{
		foreach (AudioSource lSource in _audioSources)
		{
			lSource.Stop();
			GFTools.audioManager.removeAudio(lSource);
			if (lSource.gameObject != _holder)
			{
				Object.Destroy(lSource.gameObject);
			}
		}
		_audioSources.Clear();
		_typeAudioSources.Clear();
		_holder = null;
	}
}
