/*
 * Manages the player's worn equipment and held items: armor-type slots come from the base
 * PlayerItemStorage, while leftHand and rightHand are separate slots reached through the Slot-type
 * indexer. Each slot's equip and unequip events feed ActivateStatsItem and DeactivateStatsItem.
 * These keep a per-key stat total, adjust character attribute maxima, apply suit set bonuses by
 * piece count and track particle effects. Equip and Unequip move items in and out, then
 * ItemChanged applies the hand rules, saves the hand choice in CharPrefs, swaps visible
 * attachments and notifies listeners and the player light.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Syravia.Terrain.chunk;
using Syravia.MathLib;
using System;

[AddComponentMenu("NGUI/Examples/Equipment")]
public class InvEquipment : PlayerItemStorage
{
	public int equipedNum = 0;
	/// <summary>
	/// Holds the running total per stat key over all equipped items; ApplyStats reads it back
	/// through InvStat.GetKey keys.
	/// </summary>
	public Dictionary<byte, float> stats = new Dictionary<byte, float>();
	public GameObject handTool;

	public string suitName;

	public ItemSlotEquip leftHand;

	public ItemSlotEquip rightHand;

	public bool open = false;

	public event System.Action<ItemSlot> ItemEquipped;

	public event System.Action EquippedRightHand;

	public event System.Action EquippedLeftHand;

	public CharacterAttributeList attributes;

	public PlayerLight playerLight;

	public int suitNum;
	public List<string> suitNames;
	public List<string> enabledSuits;
	/// <summary>
	/// Holds the piece count for each suit, parallel by index to enabledSuits and rebuilt by
	/// suit().
	/// </summary>
	public List<int> id;

	public List<InvBaseItem> effectItems;

	public suitArray suits;

	public GameObject fireEffect;
	public GameObject iceEffect;
	public GameObject lightningEffect;
	public GameObject earthEffect;
	public GameObject darkEffect;

	public List<GameObject> effects;
	public EventFallthrough eventFallthrough;

	internal struct AttachmentPoint
	{
		internal GameObject attachment;
		internal InvBaseItem baseItem;
		internal byte data;
	}

	/// <summary>
	/// Indexed by Slot value from 1 to 10; index 0 is not used by the loops here.
	/// </summary>
	private AttachmentPoint[] attachments = new AttachmentPoint[11];

	/// <summary>
	/// Every slot, the two hand slots included, is wired to the stat handlers, so attribute changes
	/// follow whatever each slot reports as equipped or unequipped.
	/// </summary>
	protected override void Init()
	{
		slots = new ItemSlotEquip[size];
		for (int i = 0; i < size; ++i)
		{
			slots[i] = CreateSlotEquip(i);
		}
		//Left Hand Item
		leftHand = CreateSlotEquip(0);
		//Right Hand Item
		rightHand = CreateSlotEquip(0);
	}

	ItemSlotEquip CreateSlotEquip(int index)
	{
		ItemSlotEquip slot = new ItemSlotEquip();
		slot.index = index;
		slot.baseKey = baseKey;
		slot.OnEquip += ActivateStatsItem;
		slot.OnUnequip += DeactivateStatsItem;
		return slot;
	}

	/// <summary>
	/// After two frames, an empty right hand is cleared explicitly, which runs ItemChanged and
	/// EquippedRightHand so the hand tool attachment is shown.
	/// </summary>
	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		if (rightHand.item == null)
			Equip(null, InvBaseItem.Slot.Weapon);
	}

	protected override void Load()
	{
		base.Load();
	}

	/// <summary>
	/// None and Item have no slot, and the hands map to their own slots. Any other type indexes the
	/// base storage at its numeric value minus 3, so a value of 3 reads slot 0.
	/// </summary>
	public ItemSlot this[InvBaseItem.Slot type]
	{
		get
		{
			switch (type)
			{
				case InvBaseItem.Slot.None:
				case InvBaseItem.Slot.Item:
					return null;
				case InvBaseItem.Slot.LeftHand:
					return leftHand;
				case InvBaseItem.Slot.Weapon:
					return rightHand;
				default:
					int i = ((int)type) - 3;
					return base[i];
			}
		}
	}

	/// <summary>
	/// The first pass records each slot's new attachment and hides outgoing ones; the second pass
	/// shows every current one. Hiding everything outgoing before showing anything keeps an object
	/// that moved to another slot visible. An empty slot 1 shows handTool, and when several
	/// attachments carry a Digger or Placer, the highest slot's one ends up on eventFallthrough.
	/// </summary>
	void RefreshAttachments()
	{
		for (int i = 1; i < 11; ++i)
		{
			InvGameItem item = GetItem((InvBaseItem.Slot)i);
			GameObject go = null;
			InvBaseItem baseItem = null;
			byte data = 0;
			//Item from a slot equipped
			if (item != null)
			{
				go = item.baseItem.attachment;
				baseItem = item.baseItem;
				data = item.data;
			}
			if (i == 1 && item == null)
				go = handTool;
			//Deactivate going slot
			if (attachments[i].attachment != null && go != attachments[i].attachment)
				attachments[i].attachment.SetActive(false);
			//Change slot
			attachments[i].attachment = go;
			attachments[i].baseItem = baseItem;
			attachments[i].data = data;
		}
		for (int i = 1; i < 11; ++i)
		{
			if (attachments[i].attachment != null)
			{
				//Activate
				attachments[i].attachment.SetActive(true);

				//Place or Dig in Prefabs
				Digger digger = attachments[i].attachment.GetComponent<Digger>();
				if (digger != null)
				{
					eventFallthrough.digger = digger;
				}
				Placer placer = attachments[i].attachment.GetComponent<Placer>();
				if (placer != null)
				{
					eventFallthrough.placer = placer;
				}
			}
		}
	}

	//Suit Activation Tool
	void suit()
	{
		//Get all equiped items names
		suitNames.Clear();
		enabledSuits.Clear();
		id.Clear();
		// suitNames gets one entry per equipped item in slots 1 to 10, including empty names.
		for (int i = 1; i < 11; ++i)
		{
			InvGameItem item = GetItem((InvBaseItem.Slot)i);
			InvBaseItem baseItem = null;
			if (item != null)
			{
				baseItem = item.baseItem;
				//Add item suit's name to suitNames
				suitNames.Add(baseItem.suitName);
			}
		}
		//Only add enabled suits to enabledSuits or Merge items
		for (int i = 0; i < suitNames.Count; i++)
		{
			// A name enters enabledSuits once when it is not empty and appears in at least two
			// slots, starting with a count of zero.
			for (int j = 0; j < suitNames.Count; j++)
			{
				if (i != j && (suitNames[i] == suitNames[j].ToString()) && suitNames[i] != string.Empty)
				{
					bool b = false;
					foreach (string s in enabledSuits)
					{
						if ((suitNames[i].ToString()).CompareTo(s) == 0)
						{
							b = true;
						}
					}
					if (b == false)
					{
						enabledSuits.Add(suitNames[i]);
						id.Add(0);
					}
				}
			}
		}
		// Counts equipped pieces per enabled suit: three Iron pieces and one Gold piece give
		// enabledSuits [Iron] and id [3], while the lone Gold piece gets no entry.
		for (int i = 1; i < 11; ++i)
		{
			InvGameItem item = GetItem((InvBaseItem.Slot)i);
			InvBaseItem baseItem = null;
			//Item from a slot equipped
			if (item != null)
			{
				baseItem = item.baseItem;

				for (int j = 0; j < enabledSuits.Count; j++)
				{
					if (baseItem.suitName.CompareTo(enabledSuits[j]) == 0)
					{
						id[j]++;
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies the stats of each suit entry for suitName whose enableThreshold equals the count
	/// exactly; entries with other thresholds are untouched.
	/// </summary>
	private void suitAdd(int suitCount)
	{
		for (int i = 0; i < suits.suits.Length; i++)
		{
			if ((suits.suits[i].suitName.CompareTo(suitName) == 0) && (suits.suits[i].enableThreshold == suitCount))
			{
				foreach (KeyValuePair<byte, float> pair in suits.suits[i].suitStats)
				{
					byte baseStat = pair.Key;
					float statValue = pair.Value;
					RefreshStat(baseStat, statValue);
				}
			}
		}
	}

	/// <summary>
	/// Mirrors suitAdd, removing the matching tier's stats by passing negated values.
	/// </summary>
	private void suitSub(int suitCount)
	{
		for (int i = 0; i < suits.suits.Length; i++)
		{
			if ((suits.suits[i].suitName.CompareTo(suitName) == 0) && (suits.suits[i].enableThreshold == suitCount))
			{
				foreach (KeyValuePair<byte, float> pair in suits.suits[i].suitStats)
				{
					byte baseStat = pair.Key;
					float statValue = pair.Value;
					RefreshStat(baseStat, -statValue);
				}
			}
		}
	}

	/// <summary>
	/// Only slots not holding a hand item reach the base handler. A hand holding an item of the
	/// wrong Slot type is emptied, and the method returns because Unequip calls back into
	/// ItemChanged, which does the refresh.
	/// </summary>
	protected override void ItemChanged(ItemSlot slot)
	{
		if (slot != null)
		{
			if (slot.item != null)
			{
				if (slot.item != leftHand.item && slot.item != rightHand.item)
				{
					base.ItemChanged(slot);
				}
				InvBaseItem item = slot.item.baseItem;
				if (slot.item == leftHand.item && item.slot != InvBaseItem.Slot.LeftHand)
				{
					Unequip(InvBaseItem.Slot.LeftHand);
					return;
				}
				if (slot.item == rightHand.item && item.slot != InvBaseItem.Slot.Weapon)
				{
					Unequip(InvBaseItem.Slot.Weapon);
					return;
				}

				// A two-handed item frees the left hand; in the same way, filling the left hand
				// drops a two-handed weapon, so the left hand and a two-handed weapon are not held
				// together.
				if (item.twoHanded)
				{
					if (leftHand.item != null)
					{
						Unequip(InvBaseItem.Slot.LeftHand);
					}
				}

				InvBaseItem.Slot slottype = item.slot;
				if (slottype == InvBaseItem.Slot.Weapon)
				{
					// Saves the slot's BaseKey under the hand's key; Unequip writes -1 there when
					// the hand is emptied.
					CharPrefs.Current().SetInt("RightHand", slot.BaseKey);
				}
				else if (slottype == InvBaseItem.Slot.LeftHand)
				{
					if (rightHand.item != null && rightHand.item.baseItem.twoHanded)
					{
						Unequip(InvBaseItem.Slot.Weapon);
					}
					CharPrefs.Current().SetInt("LeftHand", slot.BaseKey);
				}
			}
			else
			{
				base.ItemChanged(slot);
			}
		}
		// Also runs for a null slot, which is how clearing a hand refreshes attachments and
		// notifies listeners.
		RefreshAttachments();
		if (ItemEquipped != null)
			ItemEquipped(slot);
		if (playerLight != null)
			playerLight.UpdateLight();
	}

	public void UnequipAll()
	{
		for (int i = 1, imax = 11; i < imax; ++i)
			Unequip((InvBaseItem.Slot)i);
	}

	/// <summary>
	/// Uses the item's own slot type and returns false for a null or empty slot.
	/// </summary>
	public bool Equip(ItemSlot itemSlot)
	{
		if (itemSlot == null)
		{
			return false;
		}
		if (itemSlot.item == null)
		{
			return false;
		}
		return Equip(itemSlot, itemSlot.item.baseItem.slot);
	}

	/// <summary>
	/// Hand slots take the item by reference, leaving it in its source slot, and return true. Other
	/// types move the item: matching baseItem and data merge into the equipped stack and empty the
	/// source without calling ItemChanged; otherwise the two slots swap. That path ends in false,
	/// so true means a hand was set, and a null itemSlot clears the slot of the given type.
	/// </summary>
	public bool Equip(ItemSlot itemSlot, InvBaseItem.Slot slot)
	{
		switch (slot)
		{
			case InvBaseItem.Slot.None:
			case InvBaseItem.Slot.Item:
				return false;
			case InvBaseItem.Slot.LeftHand:
				leftHand.item = itemSlot != null ? itemSlot.item : null;
				ItemChanged(itemSlot);
				if (EquippedLeftHand != null)
					EquippedLeftHand();
				return true;
			case InvBaseItem.Slot.Weapon:
				rightHand.item = itemSlot != null ? itemSlot.item : null;
				ItemChanged(itemSlot);
				if (EquippedRightHand != null)
					EquippedRightHand();
				return true;
			default:
				if (itemSlot != null)
				{
					ItemSlot s = this[itemSlot.item.baseItem.slot];
					//default if it's not there
					if (s == null)
						return false;
					InvGameItem itemS = s.item;
					InvGameItem itemSlot_ = itemSlot.item;
					//if s was not empty and is the same type of itemSlot
					if (itemS != null && itemSlot_ != null && itemS.baseItem == itemSlot_.baseItem && itemS.data == itemSlot_.data)
					{
						// An equipped stack of 2 plus an incoming 3 leaves 5 equipped and the
						// source empty.
						itemS.count += itemSlot_.count;
						itemSlot.item = null;
					}
					else
					{
						//else swap slots
						s.item = itemSlot_;
						itemSlot.item = itemS;
						ItemChanged(s);
					}
				}
				else
				{
					ItemSlot s = this[slot];
					if (s != null)
						s.item = null;
					ItemChanged(s);
				}
				break;
		}
		return false;
	}

	public void Unequip(ItemSlot itemSlot)
	{
		StartCoroutine(_Unequip(itemSlot));
	}

	/// <summary>
	/// Runs at the end of the frame. A hand also counts as a match when it holds
	/// UIItemSlot.draggedItem, and the left hand is checked first.
	/// </summary>
	IEnumerator _Unequip(ItemSlot itemSlot)
	{
		yield return new WaitForEndOfFrame(); //Give some time to load
		if (itemSlot == null)
			yield break;
		if (leftHand.item != null && (leftHand.item == itemSlot.item || leftHand.item == UIItemSlot.draggedItem))
		{
			Unequip(InvBaseItem.Slot.LeftHand);
		}
		else if (rightHand.item == itemSlot.item || rightHand.item == UIItemSlot.draggedItem)
		{
			Unequip(InvBaseItem.Slot.Weapon);
		}
		else
		{
			Dbg.WARNING_MSG("EQUIPMENT: Trying to unequip something that is not equipped");
		}
	}

	/// <summary>
	/// Clears through Equip(null, slot) and, for a hand, stores -1 in CharPrefs.
	/// </summary>
	public void Unequip(InvBaseItem.Slot slot)
	{
		Equip(null, slot);
		if (slot == InvBaseItem.Slot.LeftHand)
		{
			CharPrefs.Current().SetInt("LeftHand", -1);
		}
		else if (slot == InvBaseItem.Slot.Weapon)
		{
			CharPrefs.Current().SetInt("RightHand", -1);
		}
	}

	/// <summary>
	/// An item with count 0 is treated as none, and asking about none is true when the weapon hand
	/// is empty. When the item's type has no slot, the result is false, since item is non-null at
	/// that point.
	/// </summary>
	public bool HasEquipped(InvGameItem item)
	{
		if (item != null && item.count == 0)
			item = null;
		if (item == null)
			return GetItem(InvBaseItem.Slot.Weapon) == null;
		ItemSlot s = this[item.baseItem.slot];
		if (s == null)
		{
			return (item == null);
		}
		return (s.item == item);
	}

	/// <summary>
	/// True only when the slot's item is declared for that same type, so a mismatched item sitting
	/// in a hand does not count.
	/// </summary>
	public bool HasEquipped(InvBaseItem.Slot slot)
	{
		ItemSlot s = this[slot];
		return s != null && s.item != null && s.item.baseItem != null && s.item.baseItem.slot == slot;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		ItemSlot s = this[slot];
		return (s != null) ? s.item : null;
	}

	public bool IsEquipped(ItemSlot slot)
	{
		if (slot != null && slot.item != null)
		{
			InvGameItem it = GetItem(slot.item.baseItem.slot);
			return (it != null && it == slot.item);
		}
		return false;
	}

	/// <summary>
	/// Compares by reference against both hands and then every base slot.
	/// </summary>
	public bool IsEquipped(InvGameItem item)
	{
		if (IsHolding(item))
			return true;
		for (int i = 0, imax = slots.Length; i < imax; ++i)
		{
			ItemSlot slot = this.slots[i];
			if (slot.item == item)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsHolding(ItemSlot slot)
	{
		if (IsEquipped(slot))
		{
			InvBaseItem.Slot s = slot.item.baseItem.slot;
			if (s == InvBaseItem.Slot.Weapon || s == InvBaseItem.Slot.LeftHand)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsHolding(InvGameItem item)
	{
		return (rightHand.item == item || leftHand.item == item);
	}

	/// <summary>
	/// Keys of 128 or more carry the percent flag in the top bit: the remainder names the
	/// attribute, and maxValue grows by baseMaxValue times value, so 100 × 0.1 adds 10. Lower keys
	/// add value directly, and a null attribute is skipped.
	/// </summary>
	private void RefreshStat(byte key, float value)
	{
		if (key >= 128)
		{
			key -= 128;
			CharacterAttribute attr = attributes[(InvStat.Identifier)key];
			if (attr != null)
				attr.maxValue += attr.baseMaxValue * value;
		}
		else
		{
			CharacterAttribute attr = attributes[(InvStat.Identifier)key];
			if (attr != null)
				attr.maxValue += value;
		}
	}

	/// <summary>
	/// Adds the item's stats to stats and the attribute maxima, counts it in equipedNum and adds
	/// one particle entry per elemental effect; DeactivateStatsItem undoes each step. Only the suit
	/// tier whose threshold equals the new count is added, and tiers added earlier stay applied.
	/// </summary>
	public void ActivateStatsItem(InvGameItem item)
	{
		// Suit counts are rebuilt before the suit bonus is applied, so the tier for the new piece
		// count is used.
		this.suit();
		for (int i = 0; i < enabledSuits.Count; i++)
		{
			if (item != null && item.baseItem.suitName.CompareTo(enabledSuits[i]) == 0)
			{
				suitName = item.baseItem.suitName;
				this.suitAdd(id[i]);
			}
		}
		if (item != null)
		{
			Dbg.DEBUG_MSG("EQUIPMENT: Activate " + item.name);
			//alterStats for each item
			foreach (KeyValuePair<byte, float> pair in item.stats)
			{
				byte key = pair.Key;
				// Existing keys accumulate, and new keys start at the item's value.
				if (stats.ContainsKey(key))
					stats[key] += pair.Value;
				else
					stats[key] = pair.Value;
				RefreshStat(key, pair.Value);
			}

			equipedNum++;

			// Add effects particles
			foreach (InvEffect e in item.baseItem.effects)
			{
				if (e.id == InvEffect.Identifier.FireMagic)
				{
					effects.Add(fireEffect);
				}
				if (e.id == InvEffect.Identifier.IceMagic)
				{
					effects.Add(iceEffect);
				}
				if (e.id == InvEffect.Identifier.DarkMagic)
				{
					effects.Add(darkEffect);
				}
				if (e.id == InvEffect.Identifier.LightningMagic)
				{
					effects.Add(lightningEffect);
				}
				if (e.id == InvEffect.Identifier.EarthMagic)
				{
					effects.Add(earthEffect);
				}
			}
			effectItems.Add(item.baseItem);
		}
	}

	/// <summary>
	/// Stats entries are decremented but kept, so a key can stay at zero. Each effect removes one
	/// matching entry from effects, so with two fire items equipped, removing one leaves one fire
	/// entry.
	/// </summary>
	public void DeactivateStatsItem(InvGameItem item)
	{
		this.suit();
		for (int i = 0; i < enabledSuits.Count; i++)
		{
			if (item != null && item.baseItem.suitName.CompareTo(enabledSuits[i]) == 0)
			{
				suitName = item.baseItem.suitName;
				this.suitSub(id[i]);
			}
		}
		if (item != null)
		{
			//alterStats for each item
			foreach (KeyValuePair<byte, float> pair in item.stats)
			{
				byte key = pair.Key;
				if (stats.ContainsKey(key))
					stats[key] -= pair.Value;
				RefreshStat(key, -pair.Value);
			}
			equipedNum--;

			//Remove effects
			effectItems.Remove(item.baseItem);
			foreach (InvEffect e in item.baseItem.effects)
			{
				if (e.id == InvEffect.Identifier.FireMagic)
				{
					effects.Remove(fireEffect);
				}
				if (e.id == InvEffect.Identifier.IceMagic)
				{
					effects.Remove(iceEffect);
				}
				if (e.id == InvEffect.Identifier.DarkMagic)
				{
					effects.Remove(darkEffect);
				}
				if (e.id == InvEffect.Identifier.LightningMagic)
				{
					effects.Remove(lightningEffect);
				}
				if (e.id == InvEffect.Identifier.EarthMagic)
				{
					effects.Remove(earthEffect);
				}
			}
		}
	}
	//To allow other objects to use stats
	public float ApplyStats(InvStat.Identifier id, float baseValue)
	{
		// Adds the flat total plus the percent total times baseValue: base 10, Added 5 and Percent
		// 0.2 give 10 + 5 + 2 = 17.
		float val = baseValue;
		byte key = InvStat.GetKey(id, InvStat.Modifier.Added);
		if (stats.ContainsKey(key))
			val += stats[key];
		key = InvStat.GetKey(id, InvStat.Modifier.Percent);
		if (stats.ContainsKey(key))
			val += stats[key] * baseValue;
		return val;
	}
}
