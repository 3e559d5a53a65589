using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An item in a slot: its base item, data byte and count. The count is in units: one piece of an
/// item holds durability units, so 120 units of a sword with durability 50 are three swords, the
/// top one with 20 uses left.
/// </summary>
[System.Serializable]
public class InvGameItem
{
	[SerializeField] int mBaseItemID;
	public byte data;
	public int count = 1;

	InvBaseItem mBaseItem;

	public InvGameItem(int id) { mBaseItemID = id; }

	public InvGameItem(int id, InvBaseItem bi) { mBaseItemID = id; mBaseItem = bi; }

	public int baseItemID { get { return mBaseItemID; } }

	public InvBaseItem baseItem
	{
		get
		{
			if (mBaseItem == null) mBaseItem = InvDatabase.FindByID(mBaseItemID);
			return mBaseItem;
		}
	}

	public string name { get { return (baseItem != null) ? baseItem.name : null; } }

	public string itemName { get { return name; } }

	/// <summary>The item's description (localised under the key "&lt;name&gt;_desc").</summary>
	public string itemDesc { get { return T.Items(name + "_desc"); } }

	public Color color { get { return baseItem.color; } }

	public UIAtlas iconAtlas { get { return baseItem.iconAtlas; } }

	public string iconName { get { return baseItem.iconName; } }

	public InvBaseItem.Slot slot { get { return baseItem.slot; } }

	public int durability { get { return baseItem.durability; } }

	/// <summary>Pieces in the slot, the partly used top one included.</summary>
	public int stackCount { get { return (count - 1) / durability + 1; } }

	/// <summary>Units left in the top piece.</summary>
	public int topStack { get { return (count - 1) % durability + 1; } }

	/// <summary>The base item's stats summed by stat key (InvStat.GetKey).</summary>
	public Dictionary<byte, float> stats
	{
		get
		{
			Dictionary<byte, float> result = new Dictionary<byte, float>();
			foreach (InvStat stat in baseItem.stats)
			{
				byte key = InvStat.GetKey(stat.id, stat.modifier);
				float value;
				result.TryGetValue(key, out value);
				result[key] = value + stat.amount;
			}
			return result;
		}
	}
}
