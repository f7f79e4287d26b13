/*
 * Keeps a tree of named sound groups under a static root, each with its own FSoundTransform. A
 * path is the dot-joined IDs below root, so group "sfx" under "main" has the path "main.sfx".
 * GetGroupByPath walks or builds such a path. GetChain and FSoundTransform.Flattern give a sound's
 * effective volume and pitch as the product of the transforms along it.
 */
using System.Collections.Generic;

public class FSoundsGroup
{
	public static readonly FSoundsGroup root = new FSoundsGroup("root");
	
	private string _path;
	public string path { get { return this._path; } }
	
	private string _ID;
	public string ID { get { return this._ID; } }
	
	internal FSoundsGroup _parent;

	public FSoundsGroup parent { get { return this._parent; } }
	
	
	internal List<FSoundsGroup> childs = new List<FSoundsGroup>();
	
	internal Dictionary<string, FSoundsGroup> lutID2Group = new Dictionary<string, FSoundsGroup>();
	
	public FSoundTransform soundTransform = new FSoundTransform();
	
	public FSoundsGroup(string ID, FSoundsGroup parent=null)
	{
		this._ID = ID;
		
		if (parent != null)
		{
			parent.RegisterChild(this);
		}
	}
	
	
	internal void RemoveChid(FSoundsGroup child)
	{
		if (childs.Contains(child))
		{
			childs.Remove(child);
			child._parent = null;
			lutID2Group.Remove(child.ID);
		}
	}
	
	public static FSoundsGroup GetGroupByPath(string path, bool upsert=true)
	{
		// Null, empty and "root" all resolve to root, whose own path is never set.
		if (path == string.Empty || path == null || path == "root" )
		{
			return root;
		}
		
		string[] paths = path.Split('.');
		
		FSoundsGroup g = root;
		for(int i = 0, N = paths.Length; i < N ; i++)
		{
			FSoundsGroup child = g.GetChildByID(paths[i]);
			
			// With upsert false, the first missing segment makes the whole lookup return null.
			if (child == null && upsert)
			{
				child = new FSoundsGroup(paths[i], g);
			}
			
			if (child == null)
			{
				return null;
			}
			
			g = child;
		}
		
		return g;
	}
	
	internal void RegisterChild(FSoundsGroup child)
	{
		childs.Add(child);
		
		// Children of root get their bare ID as their path, so no "root." prefix appears.
		if (this == FSounds.root)
			child._path = child.ID;
		else
			child._path = this._path + "." + child.ID;
		
		child._parent = this;
		// A second child with the same ID replaces the first in the lookup, but both stay in
		// childs.
		lutID2Group[child.ID] = child;
	}
	
	public FSoundsGroup GetChildByID(string id)
	{
		FSoundsGroup ret;
		lutID2Group.TryGetValue(id, out ret);
		return ret;
	}
	
	public FSoundTransform GetGlobalTransform(FSoundTransform localTransform)
	{
		return FSoundTransform.Flattern( GetChain(localTransform) );
    }
	
	public List<FSoundTransform> GetChain(FSoundTransform localTransform)
	{
		List<FSoundTransform> chain = new List<FSoundTransform>();
		
		if (localTransform != null)
		{
			chain.Add(localTransform);
		}
		
		for(FSoundsGroup g = this; g != null ; g = g.parent)
		{
			if (g.soundTransform != null)
			{
				chain.Add(g.soundTransform);
			}
		}
		
		return chain;
	}
	
	/// <summary>
	/// Replaces this group's volume rather than scaling it. It then recomputes the global transform
	/// of controllers whose soundGroup equals this path exactly, so controllers in child groups are
	/// not matched.
	/// </summary>
	public void AdjustVolume(float volume)
	{
		soundTransform.volume = volume;
		
		int N;
		SoundController[] sounds = FSounds.GetSoundControllers(this.path);
		
		if (sounds != null)
		{
			N = sounds.Length;
		}
		else
		{
			N = 0;
		}
		
		for(int i = 0; i < N; i++)
		{
			sounds[i].volumeChanged = true;
			sounds[i].globalTransform = GetGlobalTransform(sounds[i].localTransform);
		}
	}
}
