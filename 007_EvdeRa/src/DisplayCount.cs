using UnityEngine;

/// <summary>
/// Shows how many of an item the player has (the diamond balance for "Diamond").
/// </summary>
public class DisplayCount : MonoBehaviour
{
	public UILabel label;
	public InventoryCollector inventory;
	public string itemName = "Diamond";
	public byte itemData;

	void OnEnable()
	{
		Refresh();
	}

	public void Refresh()
	{
		label.text = (itemName == "Diamond" ? DiamondManager.value : inventory.Count(itemName, itemData)).ToString();
	}
}
