/// <summary>
/// Class used for specifying cross-fading between two volumes at
/// a specific duration and fade-in and fade-out times. (internal use).
/// </summary>
public class FSoundFade
{	
	/// <summary>
	/// The length of time, in seconds, over which the volume should cross-fade
	/// from another volume to toVolume.
	/// </summary>
	public float time = 0.5f;
	
	/// <summary>
	/// The volume level at the beginning of the cross-fade.
	/// </summary>
	public float fromVolume;
	
	/// <summary>
	/// The volume level at the end of the cross-fade.
	/// </summary>
	public float toVolume = 1f;
	
	/// <summary>
	/// If this cross-fade should be repeated for each loop of the
	/// audio channel.
	/// </summary>
	public bool onEachLoop;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="FSoundFade"/> class.
	/// </summary>
	public FSoundFade(float fromVolume, float toVolume, float time, bool onEachLoop=false)
	{
		// This is the only constructor, so the field initialisers are always overwritten by these
		// arguments.
		this.time = time;
		this.fromVolume = fromVolume;
		this.toVolume = toVolume;
		this.onEachLoop = onEachLoop;
	}
}
