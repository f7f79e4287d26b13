// UI toolkit replacement, written from its callers: a text label.
public class UILabel : UIWidget
{
	public string text;
}
