/*
 * Displays one item slot, with icon, frame, crystal and star labels, an amount stack and a new
 * badge, for the shop, the inventory, or the left or right slot as given by position. Pressing an
 * inactive, draggable shop or inventory item scales it to 1.1 and releasing scales it back. Any
 * accepted press hides the new badge. ItemDragDrop calls setAmount on its dragged copy.
 */
using Garravel;
using rechargedata;
using UnityEngine;

public class ItemElement : MonoBehaviour
{
    public enum ItemLocation { SHOP, INVENTORY, LEFT, RIGHT };

    public ItemLocation position;

	public UISprite background;
	public UISprite frame;           
	public UILabel crystals;
	public UILabel stars;
	
	public UILabel left_label;
	public UISprite left_icon;
	
	public UILabel right_label;
	public UISprite right_icon;
	
	public UILabel amount;
    public UISprite isnew;
	public UILabel item_name;
    public UISprite[] stack;

	public UISprite icon;
	
	public Item item;
    
	public bool allowOnPressEvents = true;

	private static Vector3 scale = new Vector3(1.1f, 1.1f, 1f);

    private const string FRAME_COMMON = "Shop-Slot-Frame-01";
    private const string FRAME_UNCOMMON = "Shop-Slot-Frame-02";
    private const string FRAME_RARE = "Shop-Slot-Frame-03";
    
    void Awake()
    {
        UIEventListener.Get(gameObject).onPress += onPress;
    }

    private void onPress(GameObject go, bool state)
    {
        // A null item or disabled press events ignore the press entirely, badge included. Past
        // this point an ItemDragDrop component must be present.
        if (!allowOnPressEvents || item == null)
            return;

        // if the item is not stored in the active armory and not in the left or right box
        if (item.active != 1 && GetComponent<ItemDragDrop>().enabled && GetComponent<ItemElement>().position != ItemLocation.RIGHT && GetComponent<ItemElement>().position != ItemLocation.LEFT)
        {
            // onPress the item is scaled up
            TweenScale.Begin(gameObject, 0.05f, state ? scale : Vector3.one);
        }
        isnew.gameObject.SetActive(false);
    }

    public void setAmount(int amount = 1)
    {
        // Without an amount label nothing changes, the stack included.
        if (this.amount == null) return;

        // hide the item's amount if it's not greater than 1
        if (amount == 1) 
        {
            // An amount of exactly 1 hides every stack sprite and leaves the label text unchanged.
            foreach (UISprite sprite in stack) 
            {
                sprite.gameObject.SetActive(false);
            }
        } 
        else 
        {
            this.amount.text = "x" + amount.ToString();

            // Up to five stack sprites show: indices below size-1 at alpha 0.3, index size-1
            // opaque, and the rest hidden. Amount 3 shows 0 and 1 faint, 2 opaque, 3 and 4 hidden;
            // amount 0 hides all five. stack needs at least five entries.
            int size = Mathf.Min(amount, 5);

            int leastCount = size - 2;
            int mostCount = size - 1;

            for (int i = 0; i < 5; i++) 
            {
                if (i > mostCount) // inactive
                {
                    stack[i].gameObject.SetActive(false);
                } 
                else if (i == mostCount) // top
                {
                    stack[i].gameObject.SetActive(true);
                    stack[i].alpha = 1f;
                } 
                else // active
                {
                    stack[i].gameObject.SetActive(true);
                    stack[i].alpha = 0.3f;
                }
            }
        }
    }

    /// <summary>
    /// Sets the frame sprite for the passed in item type.
    /// </summary>
    public void setFrame(string type)
    {
        // Only "uncommon" and "rare" change the frame; any other type, null included, keeps the
        // common frame.
        string name = FRAME_COMMON;

        switch (type) 
        {
            case "uncommon":
                name = FRAME_UNCOMMON;
                break;
            case "rare":
                name = FRAME_RARE;
                break;
        }

        frame.spriteName = name;
    }
}
