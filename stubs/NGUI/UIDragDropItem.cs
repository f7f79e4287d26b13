// UI toolkit replacement, written from its callers: a draggable item. The host starts a drag on the touched item, which
// drags a clone of it, and releases the clone over a surface.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	private Transform _parent;
	private Vector3 _position;

	protected virtual void OnDragDropStart()
	{
		_parent = transform.parent;
		_position = transform.localPosition;
	}

	/// <summary>
	/// Puts the object under the container it was dropped on, else back where it came from.
	/// </summary>
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		UIDragDropContainer lContainer = surface ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;
		transform.parent = lContainer ? lContainer.transform : _parent;
		transform.localPosition = lContainer ? Vector3.zero : _position;
	}

	/// <summary>
	/// Host side: the touch picks this item up and drags a clone of it, returned.
	/// </summary>
	public GameObject StartDrag()
	{
		UICamera.currentTouch.last = gameObject;
		GameObject lClone = NGUITools.AddChild(transform.parent.gameObject, gameObject);
		lClone.transform.localPosition = transform.localPosition;
		lClone.GetComponent<UIDragDropItem>().OnDragDropStart();
		return lClone;
	}

	/// <summary>
	/// Host side: the dragged item is let go over the surface, or over nothing.
	/// </summary>
	public void Release(GameObject surface)
	{
		OnDragDropRelease(surface);
	}
}
