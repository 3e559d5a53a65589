using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of item slots (a bag, a crafting grid, a chest). Init makes the slots at Awake and Load
/// fills them; a change of any slot calls ItemChanged.
/// </summary>
public class ItemStorage : MonoBehaviour, IEnumerable<ItemSlot>
{
	public int size = 9;
	public int baseKey;
	public string storageName;

	protected ItemSlot[] slots;
	bool hasLoaded;

	public ItemSlot this[int index] { get { return slots[index]; } }

	protected virtual void Awake()
	{
		Init();
		Load();
	}

	protected virtual void Init()
	{
		slots = new ItemSlot[size];
		for (int i = 0; i < size; ++i)
		{
			slots[i] = new ItemSlot();
			slots[i].index = i;
			slots[i].baseKey = baseKey;
			slots[i].OnItemChange += ItemChanged;
		}
	}

	protected virtual void Load()
	{
		hasLoaded = true;
	}

	public bool getHasLoaded() { return hasLoaded; }

	protected virtual void ItemChanged(ItemSlot slot) { }

	/// <summary>Every item of one name and data (-1: any) becomes the other, keeping its count.</summary>
	public void Convert(string fromName, int fromData, string toName, int toData)
	{
		foreach (ItemSlot slot in slots)
		{
			InvGameItem item = slot.item;
			if (item != null && item.name == fromName && (item.data == fromData || fromData == -1))
				slot.item = InvDatabase.CreateItem(toName, (byte)toData, item.count);
		}
	}

	public IEnumerator<ItemSlot> GetEnumerator() { return ((IEnumerable<ItemSlot>)slots).GetEnumerator(); }

	IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
}
