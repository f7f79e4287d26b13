using rechargedata;
using UnityEngine;

namespace Garravel
{
	/// <summary>
	/// The game's entry to its data, prefabs, sounds and screen size.
	/// </summary>
	public class Facade
	{
		public const string MUSIC_GROUP = "main.music";

		public static readonly Facade InstanceFacade = new Facade();
		public static readonly GameObjectFactory prefabFactory = new GameObjectFactory();

		public readonly FacadeDataWrapper data = new FacadeDataWrapper();
		public GamePlayContext gameplayContext;

		static Facade()
		{
			FSounds.audioClipFactory = delegate(string pSoundName) { return Resources.Load("Sounds/UI/" + pSoundName) as AudioClip; };
		}

		/// <summary>
		/// The screen width in UI units at a UI height of 1536: a 4:3 screen gives 2048.
		/// </summary>
		public static int NGUIScreenWidth
		{
			get { return Screen.width * 1536 / Screen.height; }
		}

		public static SoundController PlaySound(PlaySoundDescription pDescription)
		{
			return FSounds.PlaySound(FSounds.audioClipFactory(pDescription.soundName), pDescription.soundName, pDescription.description);
		}

		public void StopMusic()
		{
			SoundController[] lSounds = FSounds.GetSoundControllers(MUSIC_GROUP);
			if (lSounds != null)
			{
				foreach (SoundController lSound in lSounds)
				{
					lSound.audioSource.Stop();
				}
			}
		}
	}
}
