/*
 * Manages a player's items across a list of slot storages. It counts, adds, consumes and removes
 * items by name and data value, drops them as world loot, and empties or randomly thins the
 * inventory on death. Quantities are stored per slot as raw unit counts, and one stack holds
 * baseItem.durability units, so some methods work in units and others in stacks. Collect first
 * merges into a matching stack and otherwise takes the first empty unlocked slot, then raises
 * OnCollect. DropAll and RandomDrop rebuild dropLootList and fill dropItemLabels, and a delayed
 * call after Start reports festival item counts to a server.
 */
using UnityEngine;
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.renderer;

public class InventoryCollector : MonoBehaviour
{

    /// <summary>
    /// Message labels for death drops; DropAll uses indexes 0 to 2, and RandomDrop fills one label
    /// per dropped item and hides the rest.
    /// </summary>
    public UILabel[] dropItemLabels;
    public UILabel deathButton;

    /// <summary>
    /// Raised by Collect with the slot item that received the units, whether it was merged into an
    /// existing stack or placed in a new slot.
    /// </summary>
    public event System.Action<InvGameItem> OnCollect;
    /// <summary>
    /// Storages are scanned in list order and slot order, so that order decides which stack is
    /// filled, consumed or removed first.
    /// </summary>
    public List<ItemStorage> storage;
    public UIItemSlot equipSlot;
    public GameObject drops;
    public UIPlayerPanelSlot[] playerPanelSlots;
    public GameObject[] craftTables;
    public InvEquipment equipment;

    /// <summary>
    /// Items lost in the last DropAll or RandomDrop; both clear it before refilling it.
    /// </summary>
    public List <InvGameItem> dropLootList = new List <InvGameItem>();
    /// <summary>
    /// Item names whose counts (data 0) are reported by SyncActivityItemCount.
    /// </summary>
    string[] activityItems = new string[] { "Mooncake Bean", "Mooncake Chocolates", "Mooncake Matcha", "Mooncake Nuts", "Mooncake Yolk", "Reel Guo", "Reel Jie", "Reel Kuai", "Reel Le", "Reel Qing", "Reel Shi", "Reel Yi", "Rabbit Soul" };

    void Start() {
        // Runs the sync once, ten seconds after Start; it does not repeat.
        Invoke("SyncActivityItemCount", 10f);
    }

    /// <summary>
    /// Sends counts only while a festival drop exists and the current time is before its endTime.
    /// Only items with a nonzero count are listed. For example, 3 Rabbit Soul gives "Rabbit
    /// Soul_3,".
    /// </summary>
    void SyncActivityItemCount() {
        if (LDUtil.festivalDrop != null && LDTimeManager._instance.getDateTime() < LDUtil.festivalDrop.endTime) {

            string content = string.Empty;
            foreach (string name in activityItems) {
                if (Count(name, 0) > 0) {
                    content += name + "_"  + Count(name,0).ToString() + ",";
                }
            }

            // No request is made when every listed item has a zero count.
            if (!string.IsNullOrEmpty(content)) {
                string field = "festivalDrop:" + content;
                WWWForm form = new WWWForm();
                form.AddField("userId", LDUtil.UserID);
				form.AddField("contents", field);

				WWW request = new WWW(URLs.syncActivityItems, form);
            }
        }
    }

	/// <summary>
	/// True if any unlocked slot holds the same base item with the same data, whatever its stack
	/// size; the count argument is not consulted.
	/// </summary>
	public bool CanGroup(string name, byte data, int count) {
		InvBaseItem item = InvDatabase.FindByName(name);
		foreach ( var storage in this.storage ) {
			foreach ( var itemSlot in storage ) {
				var cur = itemSlot.item;
				if ( cur != null && cur.baseItem != null && cur.baseItem == item && cur.data == data && !itemSlot.Locked ) {
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Counts unlocked slots that have no item or an item without a base item.
	/// </summary>
	public int EmptyCount() {
		int count = 0;
		foreach ( var storage in this.storage ) {
			foreach ( var itemSlot in storage ) {
				var cur = itemSlot.item;
				if ( ( cur == null || cur.baseItem == null ) && !itemSlot.Locked ) {
					count++;
				}
			}
		}
		return count;
	}

    /// <summary>
    /// Sums stackCount, not raw units, over unlocked slots. A data of -1 matches any data value.
    /// </summary>
    public int Count(string name, int data = 0) {
        InvBaseItem item = InvDatabase.FindByName(name);
        int count = 0;
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (!itemSlot.Locked && cur != null && cur.baseItem != null && cur.baseItem == item && (cur.data == data || data == -1)) {
                    count += cur.stackCount; 
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Sums each matching item's durability field, so two matching slots of an item with durability
    /// 64 give 128.
    /// </summary>
    public int Durability(string name, int data) {
        InvBaseItem item = InvDatabase.FindByName(name);
        int Durability = 0;
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (!itemSlot.Locked && cur != null && cur.baseItem != null && cur.baseItem == item && (cur.data == data || data == -1)) {
                    Durability += cur.durability;
                }
            }
        }
        return Durability;
    }

    /// <summary>
    /// Adds the units in each matching slot's top stack. For example, count 130 and durability 64
    /// give (129 % 64) + 1 = 2, and count 128 gives 64, so a full top stack never reads as 0.
    /// </summary>
    public int CurrentDurability(string name, int data) {
        InvBaseItem item = InvDatabase.FindByName(name);
        int CurrentDurability = 0;
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (!itemSlot.Locked && cur != null && cur.baseItem != null && cur.baseItem == item && (cur.data == data || data == -1)) {
                    CurrentDurability += (cur.count - 1) % cur.durability + 1 ;
                }
            }
        }
        return CurrentDurability;
    }

    /// <summary>
    /// Fraction of a full stack that the top stacks hold. It divides by the database durability, so
    /// with several matching slots the result can go above 1.
    /// </summary>
    public float DurabilityFillAmount(string name, int data) {
        InvBaseItem item = InvDatabase.FindByName(name);
        return (float)this.CurrentDurability(name, data) / (float)item.durability;
    }

    public InvGameItem weapon {
        get {
            return equipment.GetItem(InvBaseItem.Slot.Weapon);
        }
    }

    public InvGameItem leftHand {
        get {
            return equipment.GetItem(InvBaseItem.Slot.LeftHand);
        }
    }

    /// <summary>
    /// Uses up one unit of a collectable weapon. The slot is unequipped before the last unit is
    /// taken, and any exception is swallowed.
    /// </summary>
    public void Consume() {
        try {
            var weapon = this.weapon;
            if (weapon != null && weapon.baseItem.collectable) {
                if (weapon.count <= 1) {
                    equipment.Unequip(InvBaseItem.Slot.Weapon);
                }
                weapon.count--;
            }
        }
        catch (System.Exception e) { }
    }

    /// <summary>
    /// Returns true for a weapon whose top stack is under 20% full, at most once while either pref
    /// flag is unset. The check is passed on about half of the calls, because integer division
    /// gives num a value from 0 to 99 and values up to 50 pass. A passing call sets the daily flag.
    /// </summary>
    bool checkWeaponDurability(InvGameItem item) {
        if (playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day) || playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB)) {
            return false;
        }

        if (item == null) return false;
        int count = item.count;
        int durability = item.durability;
        // Top stack as a fraction: count 5 and durability 100 give 5/100 = 0.05, which goes on to
        // the random check.
        float currentDurability = (float)((count - 1) % durability + 1) / (float)durability;

        if (currentDurability >= 0.2f) return false;

        float num = Random.Range(0, 10000) / 100;
        if (num > 50) {
            return false;
        }
        playerPrefManager.saveBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day, true);
        return true;
    }

    /// <summary>
    /// Returns true only for the listed tool names when the raw count is 1 or less and neither pref
    /// flag is set; it then sets the daily flag.
    /// </summary>
    bool checkToolsDurability(InvGameItem item) {
        if (playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_YGYW_Day) || playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_YGYW)) {
            return false;
        }

        if (item == null)
            return false;
        int count = item.count;
        int durability = item.durability;

        float currentDurability = (float)((count - 1) % durability + 1) / (float)durability;

        if (item.name.Equals("Iron Hammer")||item.name.Equals("Hoe")||item.name.Equals("Iron Axe")||item.name.Equals("Iron Shovel")
            ||item.name.Equals("Shovel")||item.name.Equals("Iron Dig")||item.name.Equals("Axe")||item.name.Equals("Hammer")
            ||item.name.Equals("Dig")) {
        }else{
            return false;
        }
        if(item.count > 1){
            return false;
        }

        float num = Random.Range(0, 10000) / 100;
        playerPrefManager.saveBoolData(PlayerPrefEnums.PlayerPref_YGYW_Day, true);
        return true;
    }

	/// <summary>
	/// Consumes raw units, not stacks, starting with the first matching slot. A slot with more
	/// units than needed is reduced; otherwise it is emptied and the remainder carries on to later
	/// slots. A false return means there were too few units, and the slots emptied on the way stay
	/// empty. Locked slots are not skipped.
	/// </summary>
	public bool Consume( string name, int data = 0, int count = 1 ) {
		InvBaseItem item = InvDatabase.FindByName( name );
		foreach ( var storage in this.storage ) {
			for ( int i = 0; i < storage.size; ++i ) {
				InvGameItem cur = storage[ i ].item;
				if ( cur != null && cur.baseItem == item ) {
					// data is cast to byte for the comparison, and -1 matches any data value.
					if ( cur.data == (byte)data || data == -1 ) {
						if ( cur.count > count ) {
							cur.count -= count;
							return true;
						} else {
							count -= cur.count;
							storage[ i ].item = null;
							if ( count == 0 ) {
								return true;
							}
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Sums raw units over all matching slots, including locked ones, and reports whether the total
	/// reaches count; it changes nothing.
	/// </summary>
	public bool CanConsume(string name, int data, int count) {
		InvBaseItem item = InvDatabase.FindByName(name);
		foreach ( var storage in this.storage ) {
			foreach ( var itemSlot in storage ) {
				InvGameItem cur = itemSlot.item;
				if ( cur != null && cur.baseItem == item ) {
					if ( cur.data == (byte)data || data == -1 ) {
						count -= cur.count;
					}
				}
			}
		}
		return count <= 0;
	}


    /// <summary>
    /// Same one-unit use as Consume(), applied to the left-hand slot.
    /// </summary>
    public void ConsumeLeftHand() {
        try {
            var LeftHand = equipment.GetItem(InvBaseItem.Slot.LeftHand);
            if (LeftHand != null && LeftHand.baseItem.collectable) {
                if (LeftHand.count <= 1) {
                    equipment.Unequip(InvBaseItem.Slot.LeftHand);
                }
                LeftHand.count--;
            }
        }
        catch (System.Exception e) { }
    }

    /// <summary>
    /// Removes count whole stacks. If the first matching slot has more stacks than needed, count *
    /// durability units are subtracted; otherwise the slot is emptied and the remainder moves on to
    /// later slots.
    /// </summary>
    public void RemoveDrop(string name, int data, int count) {
        InvBaseItem item = InvDatabase.FindByName(name);
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (cur != null && cur.baseItem == item) {
                    if (cur.data == (byte)data || data == -1) {
                        int curCount = cur.stackCount;
                        if (curCount > count) {
                            cur.count -= (cur.durability * count);
                            return;
                        } else {
                            count -= curCount;
                            itemSlot.item = null;
                            if (count <= 0) {
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Like RemoveDrop, but the partial top stack counts as one of the stacks removed. Units taken
    /// are topStack plus durability for each further stack.
    /// </summary>
    public void Remove(string name, int data, int count) {
        InvBaseItem item = InvDatabase.FindByName(name);
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (cur != null && cur.baseItem == item) {
                    if (cur.data == (byte)data || data == -1) {
                        int curCount = cur.stackCount;
                        if (curCount > count) {
                            cur.count -= cur.topStack + (cur.durability * (count - 1));
                            return;
                        } else {
                            count -= curCount;
                            itemSlot.item = null;
                            if (count <= 0) {
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empties a collectable item with this name from the left hand and then from the weapon slot.
    /// Each pass unequips and removes one unit until the count reaches zero. Each hand has its own
    /// try block, so a failure in one does not stop the other.
    /// </summary>
    public void RemoveOnHand(string _name) {
        try {
            var LeftHand = equipment.GetItem(InvBaseItem.Slot.LeftHand);
            if (LeftHand != null && LeftHand.baseItem.collectable && LeftHand.name == _name) {
                while (LeftHand.count != 0) {
                    equipment.Unequip(InvBaseItem.Slot.LeftHand);
                    LeftHand.count--;
                }
            }
        }
        catch (System.Exception e) { }

        try {
            var weapon = this.weapon;
            if (weapon.name == _name) {
                if (weapon != null && weapon.baseItem.collectable) {
                    while (weapon.count != 0) {
                        equipment.Unequip(InvBaseItem.Slot.Weapon);
                        weapon.count--;
                    }
                }
            }
        }
        catch (System.Exception e1) { }
    }

    /// <summary>
    /// Counts stacks across matching slots and returns true as soon as they cover count.
    /// </summary>
    public bool CanRemove(string name, int data, int count) {
        InvBaseItem item = InvDatabase.FindByName(name);
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (cur != null && cur.baseItem == item) {
                    if (cur.data == (byte)data || data == -1) {
                        count -= cur.stackCount;
                        if (count <= 0) {
                            return true;
                        }
                    }
                }
            }
        }
        return count <= 0;
    }

	/// <summary>
	/// Checks that the storage holds at least as many stacks as i, matching by base item id and
	/// data rather than by name.
	/// </summary>
	public bool CanRemove( InvGameItem i ) {
		int count = i.stackCount;
		foreach ( var storage in this.storage ) {
			foreach ( var itemSlot in storage ) {
				var other = itemSlot.item;
				if ( other != null && other.baseItemID == i.baseItemID && other.data == i.data ) {
					count -= other.stackCount;
					if ( count <= 0 ) {
						return true;
					}
				}
			}
		}
		return count <= 0;
	}

    public bool Collect(Block block, int count) {
        return Collect(block.type.name, block.data, count);
    }

    public bool Collect(InvGameItem item) {
        return Collect(item.baseItem, item.data, item.count);
    }

    public bool Collect(string name, byte data = 0, int count = 1) {
        InvBaseItem baseItem = InvDatabase.FindByName(name);
        return Collect(baseItem, data, count);
    }

    /// <summary>
    /// Merging into an existing stack is tried before a new slot is used, so units only take a
    /// fresh slot when no compatible stack exists.
    /// </summary>
    public bool Collect(InvBaseItem baseItem, byte data, int count) {
        InvGameItem invItem;
        if (AddToExisting(baseItem, data, count, out invItem)) {
            if (OnCollect != null) {
                OnCollect(invItem);
            }
            return true;
        }

        if (AddToEmpty(baseItem, data, count, out invItem)) {
            if (OnCollect != null) {
                OnCollect(invItem);
            }
            return true;
        }
        return false;
    }

    public bool CanCollect(Block block, int count) {
        return CanCollect(block.type.name, block.data, count);
    }

    public bool CanCollect(string name, byte data, int count) {
        return CanCollect(InvDatabase.FindByName(name), data, count);
    }

    public bool CanCollect(InvGameItem item) {
        return CanCollect(item.baseItem, item.data, item.count);
    }

    /// <summary>
    /// Mirrors the slot tests of AddToExisting and AddToEmpty without changing anything. Unlike
    /// AddToEmpty, it does not check that the item can be created from the database.
    /// </summary>
    public bool CanCollect(InvBaseItem baseItem, byte data, int count) {
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (!itemSlot.Locked) {
                    // Merging is allowed when the item always combines, when the top stack is full
                    // (topStack % durability == 0), or when the incoming count is whole stacks.
                    // With durability 64, a partial top stack accepts 128 units but not 10.
                    if ((cur != null && cur.baseItem == baseItem && cur.data == data && (cur.baseItem.alwaysCombine || (cur.topStack % cur.durability == 0) || (count % cur.durability == 0))) || cur == null) {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    bool AddToExisting(InvGameItem item, out InvGameItem invItem) {
        return AddToExisting(item.baseItem, item.data, item.count, out invItem);
    }

    bool AddToExisting(string name, byte data, int count, out InvGameItem invItem) {
        return AddToExisting(InvDatabase.FindByName(name), data, count, out invItem);
    }

    bool AddToExisting(InvBaseItem baseItem, byte data, int count, out InvGameItem invItem) {
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem cur = itemSlot.item;
                if (!itemSlot.Locked) {
                    // Adds the raw units to the first compatible unlocked stack; stack size is not
                    // capped here.
                    if (cur != null && cur.baseItem == baseItem && cur.data == data && (cur.baseItem.alwaysCombine || (cur.topStack % cur.durability == 0) || (count % cur.durability == 0))) {
                        Dbg.DEBUG_MSG("AddToExisting block: " + gameObject.name + "; Data: " + data + "; Count: " + count);
                        cur.count = cur.count + count;
                        invItem = cur;
                        return true;
                    }
                }
            }
        }
        invItem = null;
        return false;
    }

    bool AddToEmpty(InvGameItem item, out InvGameItem invItem) {
        return AddToEmpty(item.baseItem, item.data, item.count, out invItem);
    }

    bool AddToEmpty(string name, byte data, int count, out InvGameItem invItem) {
        return AddToEmpty(InvDatabase.FindByName(name), data, count, out invItem);
    }

    bool AddToEmpty(InvBaseItem baseItem, byte data, int count, out InvGameItem newItem) {

        // The item is created before a free slot is searched for, so an item missing from the
        // database fails even when empty slots exist.
        newItem = InvDatabase.CreateItem(baseItem, data, count);
        if (newItem == null) {
            Dbg.ERROR_MSG("Tried to collect block " + gameObject.name + " but it was not in item database");
            return false;
        }

        foreach (var storage in this.storage) {
            for (int i = 0; i < storage.size; ++i) {
                InvGameItem cur = storage[i].item;
                // Locked slots are never filled, even when empty.
                if (!storage[i].Locked) {
                    if (cur == null) {
                        Dbg.DEBUG_MSG("AddToEmpty block: " + gameObject.name + "; Data: " + data + "; Count: " + count + "; Index: " + i);
                        storage[i].item = newItem;
                        return true;
                    }
                }
            }
        }

        newItem = null;
        return false;
    }

    public void DropLoot(Vector3 currentBlock, InvBaseItem baseItem, byte data, int count, bool pickup) {
        string name = baseItem.name;
        // Number of stacks shown on the label: count 130 and durability 64 give (129 / 64) + 1 =
        // 3.
        int stackCount = ((count - 1) / baseItem.durability) + 1;
        Dbg.DEBUG_MSG("Dropping loot: " + name + "; Data: " + data + "; Count: " + count + "pickup" + pickup + "durability" + baseItem.durability + "stackcout" + stackCount);
        GameObject loot;
        // Items with their own loot prefab are placed at the block centre. For block names whose
        // shape is Model, data is passed through RYBUtil.setFace with 2. A failed block lookup is
        // ignored, and data is left unchanged.
        if (baseItem.loot != null) {
            try {
                var block = BlockTypes.GetByName(name);
                if (block.shape == BlockType.Shape.Model) {
                    data = RYBUtil.setFace(data, 2);
                }
            }
            catch (System.Exception e) {
                
            }
            loot = (GameObject)Instantiate(baseItem.loot, currentBlock + new Vector3(0.5f, 0f, 0.5f), transform.rotation);
            loot.BroadcastMessage("SetData", data, SendMessageOptions.DontRequireReceiver);
        } else {
            // Items without a loot prefab use the shared drops prefab at the block corner and
            // receive the block to display.
            loot = (GameObject)Instantiate(drops, currentBlock, transform.rotation);
            Block block = new Block(BlockTypes.GetByName(name), data);
            loot.BroadcastMessage("SelectBlock", block);
        }
        // The dropped object gets the raw unit count, while the label gets the stack count.
        loot.BroadcastMessage("SetCount", count);
        loot.BroadcastMessage("SetCountLabel", stackCount, SendMessageOptions.DontRequireReceiver);
        loot.BroadcastMessage("SetPickup", pickup);
    }

    public void DropLoot(Vector3 currentBlock, InvGameItem item, bool pickup) {
        DropLoot(currentBlock, item.name, item.data, item.count, pickup);
    }

    public void DropLoot(Vector3i currentBlock, InvGameItem item, bool pickup) {
        DropLoot(currentBlock, item.name, item.data, item.count, pickup);
    }

    /// <summary>
    /// Only collectable database items drop. If the target cell is solid, the drop moves to the
    /// parent's position, less half a block on x and z, which the prefab path then offsets back by
    /// half a block.
    /// </summary>
    public void DropLoot(Vector3i currentBlock, string name, byte data, int count, bool pickup) {
    
        var baseItem = InvDatabase.FindByName(name);
        if (baseItem != null && baseItem.collectable) {
            Vector3 droppos = new Vector3(currentBlock.X, currentBlock.Y, currentBlock.Z);
            if (MasterDatabase.instance.terrain.world[currentBlock].IsSolid) {
                droppos = transform.parent.position - new Vector3(0.5f, 0, 0.5f);
            }
            DropLoot(droppos, baseItem, data, count, pickup);
        }
    }

    public void DropLoot(Vector3 currentBlock, string name, byte data, int count, bool pickup) {
        var baseItem = InvDatabase.FindByName(name);
        if (baseItem != null && baseItem.collectable) {
            Vector3 droppos = currentBlock;
            // The floating-point position is floored to the containing cell before the solid test.
            if (MasterDatabase.instance.terrain.world[new Vector3i(Mathf.FloorToInt(currentBlock.x),
                                                                   Mathf.FloorToInt(currentBlock.y),
                                                                   Mathf.FloorToInt(currentBlock.z))].IsSolid) {
                droppos = transform.parent.position - new Vector3(0.5f, 0, 0.5f);
            }
            DropLoot(droppos, baseItem, data, count, pickup);
        }
    }

    /// <summary>
    /// Shows only the first label, with a fixed message, after every eligible item is dropped.
    /// </summary>
    public void DropAll() {
        _DropAll();
		dropItemLabels[0].gameObject.SetActive( true );
		dropItemLabels[1].gameObject.SetActive( false );
		dropItemLabels[2].gameObject.SetActive( false );
        dropItemLabels[0].text = "物品全部掉落";
    }
    void _DropAll() {
        dropLootList.Clear();
        foreach(var storage in this.storage){
            foreach(var itemSlot in storage){
                InvGameItem selectedItem = itemSlot.item;
                // Dragon Heart and Revive Amulet are never dropped.
                if (selectedItem != null && selectedItem.baseItem.name != "Dragon Heart" 
                    && selectedItem.baseItem.name != "Revive Amulet") {
                        // The full raw count is recorded before removal, and then the slot is
                        // emptied and unequipped.
                        AddDropLootList(selectedItem.name, selectedItem.data, selectedItem.count);
                        RemoveDrop(selectedItem.name, selectedItem.data, selectedItem.stackCount);
                        RemoveOnHand(selectedItem.name);
                        equipment.Unequip(selectedItem.slot);
                        itemSlot.item = null;
                }
            }
        }
    }

    /// <summary>
    /// Drops a random subset of item types on death. It counts eligible slots, that is, any item
    /// except Dragon Heart, Revive Amulet and the Animals category, picks how many to drop, chooses
    /// distinct positions among them, and then walks the slots again in the same order to drop
    /// those positions.
    /// </summary>
    public void RandomDrop() {
        dropLootList.Clear();
        int count = 0;
        foreach (var storage in this.storage) {
            foreach (var itemSlot in storage) {
                InvGameItem selectedItem = itemSlot.item;
				if ( selectedItem != null && selectedItem.baseItem.name != "Dragon Heart" && selectedItem.baseItem.name != "Revive Amulet" && 
				     selectedItem.baseItem.category != InvBaseItem.CreativeCategory.Animals ) {
                    count++;
                }
            }
        }

        //计算丢什么类型物品
        int countType = count;
        // Up to 10 eligible items give 1 type, 11 to 28 give 2, 29 to 38 give 3, 39 to 48 give 4,
        // and more give 5. For any count of 1 or more, this number never exceeds count, so the
        // distinct-index loop can finish.
        int itemTypeCount = 0;
        if (countType <= 10) {
            itemTypeCount = 1;
        } else if (countType > 10 && countType <= 28) {
            itemTypeCount = 2;
        } else if (countType > 28 && countType <= 38) {
            itemTypeCount = 3;
        } else if (countType > 38 && countType <= 48) {
            itemTypeCount = 4;
        } else {
            itemTypeCount = 5;
        }

        List<int> randomItemIndex = new List<int>();
        List<string> dropMessages = new List<string>();
        for (int i = 0; i < itemTypeCount; i++) {
            // Random.Range with integer bounds excludes the upper bound, so indices run from 0 to
            // count - 1. With count 0, it returns 0.
            int randomIndex = Random.Range(0, count);
            if (!randomItemIndex.Contains(randomIndex)) {
                randomItemIndex.Add(randomIndex);

            } else {
                // A repeated index is retried by stepping i back.
                i--;
            }
        }

        int indexT = 0;
        if (itemTypeCount > 0) {
            deathButton.text = T.UI( "Loot drops" );
        } else {
            deathButton.text = T.UI( "Respawn" );
        }

        foreach (var storage in this.storage)
        {
			foreach (var itemSlot in storage) {
				InvGameItem selectedItem = itemSlot.item;
				if ( selectedItem != null && selectedItem.baseItem.name != "Dragon Heart" && selectedItem.baseItem.name != "Revive Amulet" &&
				    selectedItem.baseItem.category != InvBaseItem.CreativeCategory.Animals ) {
                    // indexT counts only eligible slots, matching the numbering of the first pass.
                    if (randomItemIndex.Count > 0 && randomItemIndex.Contains(indexT)) {
                        int droppedCount;
                        if (selectedItem.stackCount == 1) {
                            droppedCount = 1;
                        } else {
                            // Drops between half and all of the stacks. For 5 stacks, Range(2, 6)
                            // yields 2 to 5.
                            droppedCount = Random.Range(selectedItem.stackCount / 2, selectedItem.stackCount + 1);
                        }

                        if (droppedCount == selectedItem.stackCount) {
                            if (equipment.rightHand.item == selectedItem || equipment.leftHand.item == selectedItem)
                            {
                                equipment.Unequip(selectedItem.slot);
                            }
                            dropMessages.Add(T.translate(SheetTitle.Mods, selectedItem.name) + "x" + droppedCount + "   " + T.translate(SheetTitle.UI, "drop"));
                            randomItemIndex.Remove(indexT);
                            //drop stuff here
                            AddDropLootList(selectedItem.name, selectedItem.data, selectedItem.count);
                            RemoveDrop(selectedItem.name, selectedItem.data, droppedCount);
                            RemoveOnHand(selectedItem.name);
                        } else {
                            if (equipment.rightHand.item == selectedItem || equipment.leftHand.item == selectedItem)
                            {
                                equipment.Unequip(selectedItem.slot);
                            }
                            dropMessages.Add(T.translate(SheetTitle.Mods, selectedItem.name) + "x" + droppedCount + "   " + T.translate(SheetTitle.UI, "drop"));
                            randomItemIndex.Remove(indexT);
                            //drop stuff here
                            AddDropLootList(selectedItem.name, selectedItem.data, droppedCount * selectedItem.durability);
                            RemoveDrop(selectedItem.name, selectedItem.data, droppedCount);
                        }

                    }
                    indexT++;
                }

            }

        }
        try {
            // Extra labels are hidden; errors from missing labels are swallowed.
            for (int i = 0; i < dropItemLabels.Length; ++i) {
                if (i >= dropMessages.Count) {
                    dropItemLabels[i].gameObject.SetActive(false);
                }
                else {
                    dropItemLabels[i].gameObject.SetActive(true);
                    dropItemLabels[i].text = dropMessages[i];
                }
            }
        }
        catch (System.Exception e) { }
    }

	/// <summary>
	/// Builds the list entry from the name and count only.
	/// </summary>
	public void AddDropLootList( string _name, byte _data, int count ) {
		InvDatabase.GameItem gameItem = new InvDatabase.GameItem();
		gameItem.name = _name;
		gameItem.count = count;
		var item = InvDatabase.CreateItem( gameItem);
        dropLootList.Add(item);
    }

    /// <summary>
    /// Passes the conversion to every storage in turn.
    /// </summary>
    public void Convert( string fromName, int fromData, string toName, int toData ) {
        foreach ( var storage in this.storage ) {
            storage.Convert( fromName, fromData, toName, toData );
        }
    }

}
