/// <summary>
/// Plays and stops a set of sounds by sound type.
/// </summary>
public interface ISoundControl
{
	bool playSound(string soundType, int pForceSoundIndex = -1, bool loop = false, bool pGenerateNewAudioSource = false, bool pOmitWhenAlreadyPlaying = false, bool pCreateStandaloneGO = false);
	bool playSound(SoundParams pSoundParams);
	bool stopSound(string soundType);
	bool randomizePlaySoundWithPercentage(string pSoundType, int pPercentage, bool pLoop = false);
	bool randomizePlaySoundWithPercentage(SoundParams pSoundParams, int pPercentage);
	void Clean();
}
