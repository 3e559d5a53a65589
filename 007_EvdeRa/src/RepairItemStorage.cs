using System;
using System.Collections.Generic;
using Syravia.Terrain.chunk;

/// <summary>The slots of an anvil; the block keeps their contents in the world's data at its place.</summary>
public class RepairItemStorage : ItemStorage
{
	[Serializable]
	public class StorageData
	{
		public List<LootItem> lootList = new List<LootItem>();
	}
}
