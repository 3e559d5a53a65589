using Syravia.Terrain.chunk;
using UnityEngine;

/// <summary>
/// A dropped block lying in the world (on a child of the drops prefab); the player's inventory
/// collects it on touch once it may be picked up.
/// </summary>
public class BlockLoot : MonoBehaviour
{
	public string item;
	public byte data;
	public int count = 1;
	public bool pickup;

	public void SelectBlock(Block block)
	{
		item = block.type.name;
		data = block.data;
	}

	public void SetCount(int count) { this.count = count; }

	public void SetPickup(bool pickup) { this.pickup = pickup; }

	void OnTriggerEnter(Collider other)
	{
		InventoryCollector inventory = other.GetComponent<InventoryCollector>();
		if (pickup && inventory != null && inventory.Collect(item, data, count)) Destroy(transform.parent.gameObject);
	}
}
