// Engine stand-in (plain, not the engine): a prefab the host registered under the path, else the file
// of that name under Resources/ beside the program: a .wav is an AudioClip, a .png a Texture2D, any
// other file a TextAsset; null when there is none.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			if (EngineHost.prefabs.TryGetValue(path, out GameObject lPrefab))
			{
				return lPrefab;
			}
			string lFolder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string[] lFiles = Directory.Exists(lFolder) ? Directory.GetFiles(lFolder, Path.GetFileName(path) + ".*") : new string[0];
			if (lFiles.Length == 0)
			{
				return null;
			}
			string lName = Path.GetFileNameWithoutExtension(lFiles[0]);
			switch (Path.GetExtension(lFiles[0]))
			{
				case ".wav":
					// Length: the data after the 44-byte header over the bytes a second at offset 28.
					byte[] lWave = File.ReadAllBytes(lFiles[0]);
					return new AudioClip { name = lName, length = (lWave.Length - 44) / (float)BitConverter.ToInt32(lWave, 28) };
				case ".png":
					return new Texture2D { name = lName };
				default:
					return new TextAsset { name = lName, text = File.ReadAllText(lFiles[0]) };
			}
		}
	}
}
