using System.Collections;
using UnityEngine;

/// <summary>
/// A slot on screen showing an item: a click picks the item up whole or puts the dragged one
/// down (the same item joins it as the collector stacks it, else they swap), a drag picks it up,
/// a long press picks up half.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UISprite icon;
	public UILabel countLabel;
	public GameObject durabilityBar;
	public AudioClip grabSound;
	public AudioClip placeSound;
	public AudioClip errorSound;
	public InventoryCollector inventoryCollector;

	/// <summary>The item being dragged, the slot it came from and the touch dragging it.</summary>
	public static InvGameItem mDraggedItem;
	public static UIItemSlot dragOrigin;
	public static UICamera.MouseOrTouch dragTouch;

	public static InvGameItem draggedItem { get { return mDraggedItem; } }

	protected bool longHoldEnabled;
	protected float totalDrag;

	public abstract InvGameItem observedItem { get; }

	/// <summary>Puts the item in the slot and gives back what was there.</summary>
	public abstract InvGameItem Replace(InvGameItem item);

	public virtual bool CanTake(InvGameItem item) { return true; }

	public virtual bool CanAccept(InvGameItem item) { return true; }

	/// <summary>Shows the item's icon, its pieces when more than one, and the wear of a piece that wears.</summary>
	public virtual void UpdateItem()
	{
		InvGameItem item = observedItem;
		if (icon != null)
		{
			icon.enabled = item != null;
			if (item != null) icon.spriteName = item.baseItem.iconName;
		}
		if (countLabel != null) countLabel.text = (item != null && item.stackCount > 1) ? item.stackCount.ToString() : "";
		if (durabilityBar != null)
		{
			durabilityBar.SetActive(item != null && item.durability > 1);
			if (item != null && item.durability > 1)
				durabilityBar.GetComponentInChildren<UIFilledSprite>().fillAmount = (float)item.topStack / item.durability;
		}
	}

	public virtual void OnClick() { OnLeftClick(); }

	public virtual void OnLeftClick()
	{
		if (mDraggedItem != null) OnDrop(null);
		else GrabAll();
	}

	public virtual void OnPress(bool pressed)
	{
		if (!pressed) totalDrag = 0;
		if (pressed && mDraggedItem == null && observedItem != null)
		{
			dragTouch = UICamera.currentTouch;
			dragOrigin = this;
			longHoldEnabled = true;
			StartCoroutine("LongHold");
		}
		else StopCoroutine("LongHold");
	}

	IEnumerator LongHold()
	{
		yield return new WaitForSeconds(0.5f);
		if (longHoldEnabled) DragHalf();
	}

	/// <summary>Moving 200 (squared) starts the drag, so a double click does not.</summary>
	public virtual void OnDrag(Vector2 delta)
	{
		totalDrag += delta.sqrMagnitude;
		if (totalDrag >= 200 && mDraggedItem == null) GrabAll();
	}

	public virtual void OnDrop(GameObject go)
	{
		InvGameItem dragged = mDraggedItem;
		if (dragged == null) return;
		if (!CanAccept(dragged))
		{
			NGUITools.PlaySound(errorSound);
			return;
		}
		InvGameItem here = observedItem;
		if (here != null && here.baseItem == dragged.baseItem && here.data == dragged.data
			&& (here.baseItem.alwaysCombine || here.topStack % here.durability == 0 || dragged.count % here.durability == 0))
		{
			here.count += dragged.count;
			mDraggedItem = null;
			UpdateItem();
		}
		else
		{
			InvGameItem old = Replace(dragged);
			mDraggedItem = (old != null && old.count > 0) ? old : null;
		}
		NGUITools.PlaySound(placeSound);
		UpdateCursor();
	}

	public virtual void GrabAll() { Take(observedItem != null ? observedItem.count : 0); }

	public virtual void DragOne() { Take(1); }

	public virtual void DragHalf() { Take(observedItem != null ? Mathf.Max(1, observedItem.count / 2) : 0); }

	void Take(int count)
	{
		InvGameItem item = observedItem;
		if (item == null || !CanTake(item)) return;
		longHoldEnabled = false;
		if (count >= item.count)
			mDraggedItem = Replace(null);
		else
		{
			mDraggedItem = InvDatabase.CreateItem(item.baseItem, item.data, count);
			item.count -= count;
			UpdateItem();
		}
		dragOrigin = this;
		dragTouch = UICamera.currentTouch;
		NGUITools.PlaySound(grabSound);
		UpdateCursor();
	}

	/// <summary>The cursor shows the dragged item's icon.</summary>
	protected void UpdateCursor()
	{
		if (mDraggedItem != null && mDraggedItem.baseItem != null)
			UICursor.Set(mDraggedItem.baseItem.iconAtlas, mDraggedItem.baseItem.iconName);
		else
			UICursor.Clear();
	}
}
