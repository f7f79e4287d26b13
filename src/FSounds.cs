/*
 * Plays clips through the sound group tree. PlaySound resolves the description's group path,
 * creating any missing groups, and multiplies its local transform with every group transform up to
 * root. It then attaches a new SoundController to the scene's AudioListener object. The listener
 * is found once and cached, and GetSoundControllers reads controllers back from that same object,
 * which is how FSoundsGroup.AdjustVolume refreshes them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FSounds
{
	public delegate AudioClip AudioClipFactory(string resourcePath);
	public static AudioClipFactory audioClipFactory;
	
	private static AudioListener mListener;
	
	public static FSoundsGroup root { get { return FSoundsGroup.root; } }
	
	
	public static SoundController PlaySound(AudioClip clip, 
	                                  string soundName, 
	                                  FPlaySoundDescription description=null)
	{
		if (description == null)
		{
			// A null description is replaced by a default built with argument 1.
			description = new FPlaySoundDescription(1);
		}
		
		FSoundsGroup soundGroup = FSoundsGroup.GetGroupByPath(description.groupSoundPath, true);
		FSoundTransform gt = soundGroup.GetGlobalTransform(description.localTransform);
		
		if (clip != null)
		{
			// Lookup order is any existing AudioListener, then a new one added to Camera.main, or
			// failing that to any camera found.
			if (mListener == null)
			{
				mListener = UnityEngine.Object.FindObjectOfType(typeof(AudioListener)) as AudioListener;

                if (mListener == null)
                {
                    Camera cam = Camera.main;
                    if (cam == null)
                    {
                        cam = UnityEngine.Object.FindObjectOfType(typeof(Camera)) as Camera;
                    }

                    if (cam != null)
                    {
                        mListener = cam.gameObject.AddComponent<AudioListener>();
                    }
                }
			}
			// Returns null when the clip is null or no enabled, active listener exists, but the
			// group path has already been created by then.
			if (mListener != null && mListener.enabled && mListener.gameObject.activeInHierarchy)
			{
				SoundController player = mListener.gameObject.AddComponent<SoundController>();
				player.Init(description, gt, clip);
				player.soundName = soundName;
                return player;
			}
		}

        return null;
	}
	
	
	public static SoundController[] GetSoundControllers(string soundGroup=null)
	{
		// Returns null until PlaySound has cached a listener.
		if (mListener == null) 
		{
			return null;
		}
		
		SoundController[] sounds = mListener.gameObject.GetComponents<SoundController>();
		
		if (soundGroup == null) 
		{
			return sounds;
		}
		
		List<SoundController> filtered = new List<SoundController>(); 
		
		foreach(SoundController s in sounds)
		{
			if (s.soundGroup == soundGroup)
			{
				filtered.Add(s);	
			}
		}
	
		return filtered.ToArray();
	}
}
