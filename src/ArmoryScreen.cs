/*
 * Holds references to the armory screen's widgets: the shop and inventory grids, the equipped left
 * and right item slots, the buy and sell buttons, the star and crystal counters, the stat sprites
 * and the drop zones. ItemDragDrop reads overlay, leftItem and rightItem from this component while
 * an item is dragged.
 */
using Garravel.NGUI;
using rechargedata;
using UnityEngine;

public class ArmoryScreen : MonoBehaviour {

	public UIButton back_btn;

    public UIButton[] navigation;

    public UIGrid shop;
    public UIScrollView shop_pannel;

    public UIGrid inventory;
    public UIScrollView inventory_pannel;

    public UILabel equippedItemName;

    public ItemElement rightItem, leftItem;

	public UIButton actionBtn;
	public UISprite actionBtnCrystal;
	public UILabel actionBtnCrystalLabel;
	public UILabel actionBtnLabel;
    public UIButtonState actionBtnState;

    public UILabel sellNoOfItems;
    public UIButton sellBtn;
    public UISprite sellBtnCrystal;
    public UILabel sellBtnCrystalLabel;
    public UILabel sellBtnLabel;
    public UIButtonState sellBtnState;

    public UILabel stars;
    public UILabel crystals;
    public UIButton crystalsBtn;

    public UISprite armor;
    public UISprite health;
    public UISprite power;
    public UISprite regen;
    public UISprite shield;

    public UISprite shopDrop;
    public UISprite sellDrop;
    
    public FlashEffectAnimation buyEffect;
    public FlashEffectAnimation sellEffect;
    public FlashEffectAnimation crystalEffect;

    public UISprite starsBG;
    public UISprite crystalsBG;

    public UIButton xActionBtn;
    public UIButton xSellBtn;

    public UIPanel the_lock;
    public UIWidget overlay;

    /// <summary>
    /// Maps a stat name to its sprite. Only "power", "health", "shield", "armor" and "regen" match,
    /// exactly and case-sensitively; any other name, null included, returns null.
    /// </summary>
    public UISprite getAttribute(string attr) {
        switch (attr) {
            case "power":
                return power;
            case "health":
                return health;
            case "shield":
                return shield;
            case "armor":
                return armor;
            case "regen":
                return regen;
            default:
                return null;
        }
    }
}
