using UnityEngine;

/// <summary>
/// A dropped item lying in the world (its prefab is the item's loot); the player's inventory
/// collects it on touch once it may be picked up.
/// </summary>
public class Loot : MonoBehaviour
{
	public string item;
	public byte data;
	public int count = 1;
	public bool pickup;

	public void SetData(byte data) { this.data = data; }

	public void SetCount(int count) { this.count = count; }

	public void SetPickup(bool pickup) { this.pickup = pickup; }

	void OnTriggerEnter(Collider other)
	{
		InventoryCollector inventory = other.GetComponent<InventoryCollector>();
		if (pickup && inventory != null && inventory.Collect(item, data, count)) Destroy(gameObject);
	}
}
