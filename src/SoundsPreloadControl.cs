using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads sound clips once and keeps them by resource path.
/// </summary>
public class SoundsPreloadControl
{
	private static Dictionary<string, AudioClip> _sounds = new Dictionary<string, AudioClip>();

	/// <summary>
	/// Loads every clip named in the table from the folder.
	/// </summary>
	public static void AppendSoundsAccordingToSoundNames(Dictionary<string, string[]> pSoundNames, string pResourceFolder)
	{
		foreach (string[] lNames in pSoundNames.Values)
		{
			foreach (string lName in lNames)
			{
				getSound(pResourceFolder + lName);
			}
		}
	}

	public static AudioClip getSound(string pPath)
	{
		AudioClip lClip;
		if (!_sounds.TryGetValue(pPath, out lClip))
		{
			lClip = Resources.Load(pPath) as AudioClip;
			_sounds[pPath] = lClip;
		}
		return lClip;
	}
}
