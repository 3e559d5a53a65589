using System;
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

/// <summary>
/// The slots of a furnace or cauldron block. Each such block keeps a FurnaceData in the world's
/// data at its place: the slots' contents, the crafted output not yet taken, when the batch in
/// work started and how many batches run at double speed or normal speed.
/// </summary>
public class FurnaceItemStorage : ItemStorage
{
	[Serializable]
	public class FurnaceData
	{
		public List<LootItem> lootList = new List<LootItem>();
		public LootItem output = new LootItem();
		public DateTime start;
		public int speedCount;
		public int noSpeedCount;
	}

	FurnaceData data;
	Vector3i location;

	IWorld world { get { return MasterDatabase.instance.terrain.world; } }

	public List<LootItem> lootList { get { return data.lootList; } }

	public InvGameItem output
	{
		get { return ToItem(data.output); }
		set { data.output = ToLoot(value); }
	}

	public DateTime start { get { return data.start; } set { data.start = value; } }

	public int speedCount { get { return data.speedCount; } set { data.speedCount = value; } }

	public int noSpeedCount { get { return data.noSpeedCount; } set { data.noSpeedCount = value; } }

	/// <summary>Saves the block shown before, then shows the one at location (a new one is empty).</summary>
	public void LoadData(Vector3i location)
	{
		if (data != null) Save();
		this.location = location;
		data = world.GetData(location) as FurnaceData;
		if (data == null) world.SetData(location, data = new FurnaceData());
		for (int i = 0; i < size; i++)
			slots[i].item = (i < data.lootList.Count) ? ToItem(data.lootList[i]) : null;
	}

	/// <summary>Writes the slots' contents to the block's data.</summary>
	public void Save()
	{
		data.lootList.Clear();
		foreach (ItemSlot slot in slots) data.lootList.Add(ToLoot(slot.item));
		world.SetData(location, data);
	}

	static InvGameItem ToItem(LootItem loot)
	{
		return (loot.count > 0) ? InvDatabase.CreateItem(loot.name, loot.data, loot.count) : null;
	}

	static LootItem ToLoot(InvGameItem item)
	{
		LootItem loot = new LootItem();
		if (item != null && item.count > 0)
		{
			loot.name = item.name;
			loot.data = item.data;
			loot.count = item.count;
		}
		return loot;
	}
}
