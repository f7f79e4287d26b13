// UI toolkit replacement, written from its callers: texts by key from the game's "Localization" text asset, one
// "key=text" a line; an unknown key gives the key.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
	private static Dictionary<string, string> _texts;

	public static string Get(string key)
	{
		if (_texts == null)
		{
			_texts = new Dictionary<string, string>();
			foreach (string lLine in ((TextAsset)Resources.Load("Localization")).text.Split('\n'))
			{
				string[] lPair = lLine.Split('=', 2);
				if (lPair.Length == 2)
				{
					_texts[lPair[0].Trim()] = lPair[1].Trim();
				}
			}
		}
		return _texts.TryGetValue(key, out string lText) ? lText : key;
	}
}
