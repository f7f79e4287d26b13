namespace Garravel
{
	/// <summary>
	/// A sound to play through Facade.PlaySound: the clip's name and how it plays.
	/// </summary>
	public class PlaySoundDescription
	{
		public readonly string soundName;
		public readonly FPlaySoundDescription description;

		public PlaySoundDescription(string pSoundName, FPlaySoundDescription pDescription)
		{
			soundName = pSoundName;
			description = pDescription;
		}
	}
}
