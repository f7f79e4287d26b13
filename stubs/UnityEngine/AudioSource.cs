// Engine stand-in (plain, not the engine): plays a clip; a source that does not loop stops once the
// clip's length has passed in host time.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public float minDistance = 1f;
		public float maxDistance = 500f;
		private bool _playing;
		private float _endTime;

		public bool isPlaying { get { return _playing && (loop || EngineHost.time < _endTime); } }

		public void Play()
		{
			_playing = clip != null;
			_endTime = EngineHost.time + (clip != null ? clip.length : 0f);
		}

		public void Stop()
		{
			_playing = false;
		}
	}
}
