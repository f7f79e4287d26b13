/*
 * Drags armory items. When a drag starts, this object gets a cleared clone of the pressed
 * element's item, the screen fades in its overlay, and the left and right slot colliders are
 * disabled. On release, an ArmoryDropTarget under the pointer takes the object through onDropped;
 * otherwise the drag falls back to the base behaviour with a "Locked" sound.
 * ArmoryScreenController is notified at both start and release.
 */
using Garravel;
using Garravel.NGUI;
using rechargedata;
using UnityEngine;

public class ItemDragDrop : UIDragDropItem 
{
    /// <summary>
    /// Scale to apply while the object is being dragged.
    /// </summary>
    public Vector3 scale = new Vector3(1.3f, 1.3f, 1.0f);

    protected override void OnDragDropStart() 
    {
        ItemElement startElement = UICamera.currentTouch.last.GetComponent<ItemElement>();
        Item item = startElement.item;

        // Because && binds tighter than ||, the drag is aborted and this object destroyed on a
        // multi-touch, on an active item in the right slot, or on an active inventory item with an
        // amount of 1.
        if (Input.touchCount > 1 || item.active == 1 && startElement.position == ItemElement.ItemLocation.RIGHT || item.active == 1 && item.amount == 1 && startElement.position == ItemElement.ItemLocation.INVENTORY)
        {
            NGUITools.Destroy(this.gameObject);
            return;
        }

        Facade.PlaySound(new PlaySoundDescription("invent-button-tap", new FPlaySoundDescription("main.sfx", 1)));

        NGUITools.FindInParents<ArmoryScreenController>(gameObject).onDragStart(this);

        ArmoryScreen screen = NGUITools.FindInParents<ArmoryScreen>(gameObject);

        ItemElement draggedElement = GetComponent<ItemElement>();
        // Cloning leaves the source item untouched. The copy is marked neither active nor looted,
        // and an amount of 0 hides its whole stack.
        draggedElement.item = item.Clone();

		draggedElement.item.active = (int)Data.ITEM_ACTIVATED.NO;
		draggedElement.item.looted = (int)Data.ITEM_LOOTED.NO;
		draggedElement.setAmount(0);

        GameObject flash = screen.overlay.gameObject;

        screen.leftItem.collider.enabled = false;
        screen.rightItem.collider.enabled = false;
        flash.transform.FindChild("sell").gameObject.SetActive(item.user_id != null);

        TweenScale.Begin(gameObject, 0.25f, scale);
        TweenAlpha.Begin(flash, 0.1f, 1);

        base.OnDragDropStart();
    }

    protected override void OnDragDropRelease(GameObject surface) 
    {
        ArmoryScreen screen = NGUITools.FindInParents<ArmoryScreen>(gameObject);
        TweenAlpha.Begin(screen.overlay.gameObject, 0.1f, 0);

        screen.leftItem.collider.enabled = true;
        screen.rightItem.collider.enabled = true;

        // Notify the widget container
        NGUITools.FindInParents<ArmoryScreenController>(gameObject).onDragRelease(this, surface);

        ArmoryDropTarget target = null;

        if (surface != null) 
        {
            target = surface.GetComponent<ArmoryDropTarget>();

            if (target != null) 
            {
                // Returning here skips the base release and the Locked sound, and onDropped must
                // be assigned.
                target.onDropped(gameObject);
                return;
            }                    
        }

        Facade.PlaySound(new PlaySoundDescription("Locked", new FPlaySoundDescription("main.sfx", 1)));
        base.OnDragDropRelease(surface);        
    }
}
