/*
 * Checks the armory screen built fresh by Scenes.armory from the given items: looking up stat
 * sprites, dragging an inventory copy onto the left slot, when a drag is refused, dropping on
 * nothing, and how a slot shows its stack, frame and press. The tests reach inventory entries
 * through inventoryItem, start drags on them, and then inspect the dragged copy, the left slot,
 * the overlay and the sound names that Scenes.sounds() returns.
 */
using rechargedata;
using UnityEngine;
using Xunit;

public class ArmoryTests
{
	/// <summary>
	/// Uses Transform.Find's slash path "Inventory/ItemN". If the screen has fewer than pIndex + 1
	/// items, Find gives null and the GetComponent call throws.
	/// </summary>
	private static UIDragDropItem inventoryItem(ArmoryScreen pScreen, int pIndex)
	{
		return pScreen.transform.Find("Inventory/Item" + pIndex).GetComponent<UIDragDropItem>();
	}

	[Fact]
	public void getAttributeGivesTheStatSprite()
	{
		ArmoryScreen lScreen = Scenes.armory();
		Assert.Same(lScreen.power, lScreen.getAttribute("power"));
		Assert.Same(lScreen.regen, lScreen.getAttribute("regen"));
		// The lookup is case-sensitive, so "Power" finds nothing even though "power" does.
		Assert.Null(lScreen.getAttribute("Power"));
	}

	[Fact]
	public void dragOntoTheLeftSlotEquipsTheItem()
	{
		Item lItem = new Item { amount = 3, type = "rare", user_id = "1", looted = 1 };
		ArmoryScreen lScreen = Scenes.armory(lItem);
		GameObject lDragged = inventoryItem(lScreen, 0).StartDrag();
		ItemElement lCopy = lDragged.GetComponent<ItemElement>();
		// The dragged copy carries its own Item with looted set to 0, while the source item keeps
		// looted 1.
		Assert.NotSame(lItem, lCopy.item);
		Assert.Equal(0, lCopy.item.looted);
		Assert.Equal(1, lItem.looted);
		Assert.All(lCopy.stack, s => Assert.False(s.gameObject.activeSelf));
		// While a drag is on, the left slot's collider is off, the sell zone shows with the
		// overlay at full alpha, the copy is scaled to 1.3 and the tap sound plays.
		Assert.False(lScreen.leftItem.collider.enabled);
		Assert.True(lScreen.transform.Find("Overlay/sell").gameObject.activeSelf);
		Assert.Equal(1f, lScreen.overlay.alpha);
		Assert.Equal(1.3f, lDragged.transform.localScale.x);
		Assert.Equal("invent-button-tap", Scenes.sounds());

		// Dropping on LeftDrop puts the source Item itself, not the copy's, into the slot. Its
		// "rare" type gives frame 03 and its amount 3 gives "x3". The copy is destroyed, so it
		// converts to false, and the collider and overlay return to normal.
		lDragged.GetComponent<UIDragDropItem>().Release(lScreen.transform.Find("LeftDrop").gameObject);
		Assert.Same(lItem, lScreen.leftItem.item);
		Assert.Equal("Shop-Slot-Frame-03", lScreen.leftItem.frame.spriteName);
		Assert.Equal("x3", lScreen.leftItem.amount.text);
		Assert.False(lDragged);
		Assert.True(lScreen.leftItem.collider.enabled);
		Assert.Equal(0f, lScreen.overlay.alpha);
	}

	[Fact]
	public void dragIsCancelledOnMultiTouchAnActiveRightItemOrTheLastActiveCopy()
	{
		// Both inventory items and the right slot's item are active. The right slot refuses to
		// drag, item 0 (amount 1) refuses, and item 1 (amount 2) may drag. Because that item is
		// active, the sell zone stays hidden.
		ArmoryScreen lScreen = Scenes.armory(new Item { active = 1, amount = 1 }, new Item { active = 1, amount = 2 });
		lScreen.rightItem.item = new Item { active = 1, amount = 2 };
		Assert.False(lScreen.rightItem.GetComponent<UIDragDropItem>().StartDrag());
		Assert.False(inventoryItem(lScreen, 0).StartDrag());
		Assert.True(inventoryItem(lScreen, 1).StartDrag());
		Assert.False(lScreen.transform.Find("Overlay/sell").gameObject.activeSelf);
		// With two touches down, even the allowed item refuses to drag. The finally block resets
		// the static touch count so later tests start with none.
		Input.touchCount = 2;
		try
		{
			Assert.False(inventoryItem(lScreen, 1).StartDrag());
		}
		finally
		{
			Input.touchCount = 0;
		}
	}

	[Fact]
	public void dropOnNothingPlaysLockedAndPutsTheCopyBack()
	{
		ArmoryScreen lScreen = Scenes.armory(new Item { amount = 1 });
		UIDragDropItem lSource = inventoryItem(lScreen, 0);
		GameObject lDragged = lSource.StartDrag();
		// Moving the copy away and letting 1.1 s of host time pass before releasing it on nothing
		// plays "Locked". The copy is then back under the source's parent at the source's local
		// position, and the left slot stays empty.
		lDragged.transform.localPosition = new Vector3(300f, 40f);
		EngineHost.Step(1.1f);
		lDragged.GetComponent<UIDragDropItem>().Release(null);
		Assert.Equal("Locked", Scenes.sounds());
		Assert.Same(lSource.transform.parent, lDragged.transform.parent);
		Assert.Equal(lSource.transform.localPosition, lDragged.transform.localPosition);
		Assert.Null(lScreen.leftItem.item);
	}

	[Fact]
	public void itemSlotShowsStackFrameAndPress()
	{
		ArmoryScreen lScreen = Scenes.armory(new Item { amount = 1 });
		ItemElement lSlot = lScreen.leftItem;
		lSlot.setAmount(3);
		Assert.Equal("x3", lSlot.amount.text);
		// An amount of 3 shows the first three of the five stack markers, with alphas 0.3, 0.3 and
		// 1. An amount of 1 hides them all.
		Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(lSlot.stack, s => s.gameObject.activeSelf));
		Assert.Equal(new[] { 0.3f, 0.3f, 1f }, new[] { lSlot.stack[0].alpha, lSlot.stack[1].alpha, lSlot.stack[2].alpha });
		lSlot.setAmount(1);
		Assert.All(lSlot.stack, s => Assert.False(s.gameObject.activeSelf));
		lSlot.setFrame("rare");
		Assert.Equal("Shop-Slot-Frame-03", lSlot.frame.spriteName);
		lSlot.setFrame("epic");
		Assert.Equal("Shop-Slot-Frame-01", lSlot.frame.spriteName);

		GameObject lItem = inventoryItem(lScreen, 0).gameObject;
		// Pressing scales the item to 1.1 and hides its isnew marker; releasing scales it back to
		// 1.
		Scenes.press(lItem, true);
		Assert.Equal(1.1f, lItem.transform.localScale.x);
		Assert.False(lItem.GetComponent<ItemElement>().isnew.gameObject.activeSelf);
		Scenes.press(lItem, false);
		Assert.Equal(1f, lItem.transform.localScale.x);
	}
}
