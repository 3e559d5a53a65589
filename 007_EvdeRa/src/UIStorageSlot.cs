/*
 * Ties an inventory UI cell to an ItemSlot model and keeps the two in step. Bind subscribes to the
 * slot's OnItemChange, so every change reruns UpdateItem. UpdateItem shows the locked or unlocked
 * state, turns input on or off and, while the slot is unlocked, draws the item through the base
 * class. Stacks with a count of zero or less are treated as empty both when read and when placed,
 * and each refresh also drives the tutorial hand hints for craft-table cells.
 */
using UnityEngine;
using System;

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public ItemSlot slot;
	public UISprite LockedSprite;
	public UISprite UnlockedSprite;
	public UILabel itemName;

	public static event Action<InvGameItem> OnAnyItemChange;

    public override InvGameItem observedItem
	{
		get
		{
			// A stack whose count has dropped to zero or below reads as empty, so the cell draws
			// nothing for it.
			if(slot != null && slot.item != null && slot.item.count<=0)
			{
				return null;
			} else {
				return (slot != null) ? slot.item : null;
			}


		}
	}

	public override InvGameItem Replace (InvGameItem item)
	{
		// An incoming stack with no count is stored as null rather than as an empty item.
		if(item != null && item.count<=0)
		{
			item = null;
		}

		// Swaps the items: the slot takes the new item and the previous one goes back to the
		// caller. With no bound slot, the incoming item is returned as it is.
		if (slot != null)
		{
			InvGameItem retVal = slot.item;
			slot.item = item;
			return retVal;
		}
		return item;
	}

	protected virtual void OnItemChanged(ItemSlot slot)
	{
		UpdateItem();
	}

	public void Bind(ItemSlot slot)
	{
		// Unhook from the old slot first so it stops refreshing this cell, and so rebinding the
		// same slot does not add a second handler.
		if (this.slot != null) this.slot.OnItemChange -= OnItemChanged;
		this.slot = slot;
		if (slot != null) slot.OnItemChange += OnItemChanged;
		// Refresh at once so the cell shows the new slot without waiting for a change event.
		UpdateItem();
	}

	public override bool CanTake(InvGameItem item)
	{
		// A locked slot refuses both dragging out and dropping in, before the base rules are
		// checked.
		if (slot.Locked) return false;
		return base.CanTake(item);
	}

	public override bool CanAccept(InvGameItem item)
	{
		if (slot.Locked) return false;
		return base.CanAccept(item);
	}

	public override void UpdateItem()
	{
        // Without an icon or a bound slot there is nothing to draw, and the lock visuals are left
        // untouched.
        if (icon == null || slot == null)
            return;

		if (LockedSprite != null)
		{
			LockedSprite.gameObject.SetActive(slot.Locked);
		}
		if (UnlockedSprite != null)
		{
			UnlockedSprite.gameObject.SetActive(!slot.Locked);
		}

		if (icon != null && slot != null)
		{
			icon.enabled = !slot.Locked;
			if (slot.item != null)
			{
				icon.color = slot.item.color;
			}
		}
		// При заблокированности слота убираем и кол-во элемента
		if (countLabel != null)
		{
			countLabel.gameObject.SetActive(!slot.Locked);
		}
		// Отключаем коллайдер слота при заблокированности
		collider.enabled = !slot.Locked;
		// Locked cells also lose their collider and keyboard-button component, so they cannot be
		// pressed or selected.
		UIAutoButtonKey key = GetComponent<UIAutoButtonKey>();
		if (key != null)
		{
			key.enabled = !slot.Locked;
		}

		// Only unlocked cells draw the item through the base class; locked ones just hide the
		// durability bar.
		if (!slot.Locked)
		{
			base.UpdateItem ();
		}
		else
		{
			durabilityBar.SetActive(false);
		}
        showQuestHand();
	}

	/// <summary>
	/// Скрываем синий спрайт, если открыли слот инвентаря при помощи Опыта
	/// </summary>
	public void DisableUnlockedSprite()
	{
		LockedSprite.gameObject.SetActive(false);
	}

	public override void OnPress (bool pressed)
	{
		base.OnPress (pressed);

		if (itemName == null)
		{
			return;
		}

		if (slot.item != null)
		{
			itemName.text = slot.item.itemName;
		}
		else
		{
			itemName.text = null;
		}

		// The name label appears only while the cell is pressed and nothing is being dragged; a
		// press also schedules HideItemName after one second.
		itemName.gameObject.SetActive(pressed && UIItemSlot.mDraggedItem == null);

		if (pressed)
		{
			Invoke("HideItemName", 1.0f);
		}
	}

	void HideItemName()
	{
		itemName.gameObject.SetActive(false);
	}

	public override void OnDrag(Vector2 delta)
	{
		base.OnDrag(delta);
		if (itemName != null)
		{
			itemName.gameObject.SetActive(false);
		}
	}

    private void showQuestHand()
    {
        // Runs only during the Tutorial quest and steers the guide hands by step. Craft-table
        // cells are told apart by the parent's name and the slot index. When an ingredient lands
        // in its target cell the matching hand is swapped in; otherwise the drag hints are
        // replayed.
        if (slot != null && slot.item != null)
        {
            Quest curQ = Quest.curQuest;
            if (curQ == null) return;
            if (!curQ.title.Equals("Tutorial")) return;

            if (curQ.StepID.Equals("set_plank"))
            {
                if (transform.parent.name.Equals("CraftTable2x2"))
                {
                    if (slot.item.name.Equals("Plank") && slot.index.Equals(0))
                    {
                        Inventory.Instance.startLoopShowHand(false);
                        Inventory.Instance.Hand_QuickSlots.SetActive(false);
                        Inventory.Instance.Hand_QuickSlots2.SetActive(true);
                    }
                    else if (slot.item.name.Equals("Plank") && slot.index.Equals(2))
                    {
                        Inventory.Instance.startLoopShowHand(false);
                        Inventory.Instance.Hand_QuickSlots.SetActive(true);
                        Inventory.Instance.Hand_QuickSlots2.SetActive(false);
                    }
                    else
                    {
                        
                        curQ.dragFromTo("Plank", 1);
                        curQ.dragFromTo2("Plank", 2);
                        Inventory.Instance.startLoopShowHand(true);
                    }

                }
            }
            else if (curQ.StepID.Equals("ask_torch"))
            {
                //情况一：当煤进入原料位时，显示第二个手指
                if (slot.index.Equals(0) && slot.item.name.Equals("Coal Ore") && transform.parent.name.Equals("CraftTable2x2"))
                {
                    Inventory.Instance.startLoopShowHand(false);
                    Inventory.Instance.Hand_QuickSlots.SetActive(false);
                    Inventory.Instance.Hand_QuickSlots2.SetActive(true);
                }
                //情况二：当棒子进入原料位2时，显示第一个手指
                else if (slot.index.Equals(2) && slot.item.name.Equals("Stick") && transform.parent.name.Equals("CraftTable2x2"))
                {
                    Inventory.Instance.startLoopShowHand(false);

                    Inventory.Instance.Hand_QuickSlots.SetActive(true);
                    Inventory.Instance.Hand_QuickSlots2.SetActive(false);
                }
                else//情况三：显示默认点击状态
                {
                    curQ.dragFromTo("Coal Ore", 1);
                    curQ.dragFromTo2("Stick", 2);
                    Inventory.Instance.startLoopShowHand(true);
                }

            }
            else if (curQ.StepID.Equals("ask_sword2"))
            {
                if (transform.parent.name.Equals("CraftTable3x3"))
                {
                    if (slot.item.name.Equals("Stone") && slot.index.Equals(0))
                    {
                        // Quest.getObj, getObj3 and getObj2 stay true until the stone at 0, the
                        // stone at 3 and the stick at 6 are placed. Each placement clears its own
                        // flag and replays the hints that are still pending.
                        Quest.getObj = false;
                        if (Quest.getObj3)
                            curQ.dragFromTo3("Stone", 3);
                        if (Quest.getObj2)
                            curQ.dragFromTo2("Stick", 3);
                    }
                    else if (slot.item.name.Equals("Stone") && slot.index.Equals(3))
                    {
                        if(Quest.getObj)
                            curQ.dragFromTo("Stone", 3);
                        Quest.getObj3 = false;
                        if (Quest.getObj2)
                            curQ.dragFromTo2("Stick", 3);
                    }
                    else if (slot.item.name.Equals("Stick") && slot.index.Equals(6))
                    {
                        if (Quest.getObj)
                            curQ.dragFromTo("Stone", 3);
                        if (Quest.getObj3)
                            curQ.dragFromTo3("Stone", 3);
                        Quest.getObj2 = false;
                    }

                }
            }

        }
    }
}
