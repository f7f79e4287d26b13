/// <summary>
/// How a robot sound plays: its type, a forced clip index (-1 picks one at random), whether it loops,
/// plays on a new source or on an object of its own, and whether it is skipped while its source plays.
/// </summary>
public struct SoundParams
{
	public string soundType;
	public int forceSoundIndex;
	public bool loop;
	public bool generateNewAudioSource;
	public bool omitWhenAlreadyPlaying;
	public bool createStandaloneGO;

	public SoundParams(string pSoundType, int pForceSoundIndex = -1, bool pLoop = false, bool pGenerateNewAudioSource = false, bool pOmitWhenAlreadyPlaying = false, bool pCreateStandaloneGO = false)
	{
		soundType = pSoundType;
		forceSoundIndex = pForceSoundIndex;
		loop = pLoop;
		generateNewAudioSource = pGenerateNewAudioSource;
		omitWhenAlreadyPlaying = pOmitWhenAlreadyPlaying;
		createStandaloneGO = pCreateStandaloneGO;
	}
}
