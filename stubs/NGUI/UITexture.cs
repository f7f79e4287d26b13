// UI toolkit replacement, written from its callers: a widget that shows a texture.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
}
