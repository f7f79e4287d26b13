// UI toolkit replacement, written from its callers: a sprite by atlas sprite name.
public class UISprite : UIWidget
{
	public string spriteName;
}
