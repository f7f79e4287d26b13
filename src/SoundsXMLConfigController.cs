using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// Volume and 3D min/max distance per clip name, from the XML text asset Sounds/SoundsConfig.
/// </summary>
public class SoundsXMLConfigController
{
	public struct SoundStruct
	{
		public float volume;
		public float min;
		public float max;
	}

	private static Dictionary<string, SoundStruct> _sounds;

	/// <summary>
	/// A clip not in the config gets volume 1, min 1 and max 500.
	/// </summary>
	public static SoundStruct GetMySoundStruct(string pClipName)
	{
		if (_sounds == null)
		{
			_sounds = new Dictionary<string, SoundStruct>();
			foreach (XElement lSound in XDocument.Parse(((TextAsset)Resources.Load("Sounds/SoundsConfig")).text).Root.Elements("sound"))
			{
				SoundStruct lStruct;
				lStruct.volume = (float)lSound.Attribute("volume");
				lStruct.min = (float)lSound.Attribute("min");
				lStruct.max = (float)lSound.Attribute("max");
				_sounds[(string)lSound.Attribute("name")] = lStruct;
			}
		}
		SoundStruct lResult;
		if (!_sounds.TryGetValue(pClipName, out lResult))
		{
			lResult.volume = 1f;
			lResult.min = 1f;
			lResult.max = 500f;
		}
		return lResult;
	}
}
