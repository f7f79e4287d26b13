using UnityEngine;

/// <summary>
/// Plays one sound on an AudioSource of its own; a changed global transform is applied on the next
/// frame, and the controller removes itself with its source once the sound has ended.
/// </summary>
public class SoundController : MonoBehaviour
{
	public string soundName;
	public string soundGroup;
	public bool volumeChanged;
	public FSoundTransform globalTransform;
	public FSoundTransform localTransform;
	public AudioSource audioSource;

	public void Init(FPlaySoundDescription description, FSoundTransform globalTransform, AudioClip clip)
	{
		this.soundGroup = description.groupSoundPath;
		this.globalTransform = globalTransform;
		this.localTransform = description.localTransform;
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.clip = clip;
		audioSource.volume = globalTransform.volume;
		audioSource.pitch = globalTransform.pitch;
		audioSource.Play();
	}

	private void Update()
	{
		if (volumeChanged)
		{
			audioSource.volume = globalTransform.volume;
			audioSource.pitch = globalTransform.pitch;
			volumeChanged = false;
		}
		if (!audioSource.isPlaying)
		{
			Destroy(audioSource);
			Destroy(this);
		}
	}
}
