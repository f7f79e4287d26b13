/// <summary>
/// How a sound is played: the dot path of its group ("main.sfx"; none plays under root) and its own
/// transform.
/// </summary>
public class FPlaySoundDescription
{
	public string groupSoundPath;
	public FSoundTransform localTransform = new FSoundTransform();

	public FPlaySoundDescription(float volume) : this(null, volume)
	{
	}

	public FPlaySoundDescription(string groupSoundPath, float volume)
	{
		this.groupSoundPath = groupSoundPath;
		this.localTransform.volume = volume;
	}
}
