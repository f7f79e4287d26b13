using rechargedata;
using UnityEngine;

/// <summary>
/// The armory's drag and drop: it keeps the item picked up, and the ArmoryDropTarget it is dropped on
/// puts it into its slot.
/// </summary>
public class ArmoryScreenController : MonoBehaviour
{
	private Item _draggedItem;

	private void Start()
	{
		foreach (ArmoryDropTarget lTarget in GetComponentsInChildren<ArmoryDropTarget>())
		{
			ItemElement lSlot = lTarget.GetComponentInChildren<ItemElement>();
			lTarget.onDropped = delegate(GameObject pDropped) { onDropped(lSlot, pDropped); };
		}
	}

	/// <summary>
	/// Runs before the dragged copy gets a clone of its own, so the copy still holds the picked-up item.
	/// </summary>
	public void onDragStart(ItemDragDrop pItem)
	{
		_draggedItem = pItem.GetComponent<ItemElement>().item;
	}

	/// <summary>
	/// Only a drop target uses the kept item; any other release lets it go.
	/// </summary>
	public void onDragRelease(ItemDragDrop pItem, GameObject pSurface)
	{
		if (pSurface == null || pSurface.GetComponent<ArmoryDropTarget>() == null)
		{
			_draggedItem = null;
		}
	}

	/// <summary>
	/// The slot takes the item, showing its frame and amount, and the dragged copy is destroyed.
	/// </summary>
	private void onDropped(ItemElement pSlot, GameObject pDropped)
	{
		pSlot.item = _draggedItem;
		pSlot.setFrame(_draggedItem.type);
		pSlot.setAmount(_draggedItem.amount);
		_draggedItem = null;
		NGUITools.Destroy(pDropped);
	}
}
