/*
 * Fills this object with one template entry per item sold in a chosen creative category. LoadItems
 * parses the category name to the enum, destroys the existing children and instantiates the
 * template for each entry in the matching list. It passes each entry's values in by message, then
 * defers a Reposition message to the end of the frame so layout runs after the new children exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoreBook : MonoBehaviour {

	[System.Serializable]
	public class CategoryItems
	{
		public InvGameItem item;
		/// <summary>
		/// Sent to the spawned entry as SetCountByClick.
		/// </summary>
		public int countByClick = 1;
		/// <summary>
		/// Sent to the spawned entry as SetDiamondPrice.
		/// </summary>
		public int diamonds = 1;
    
		public CategoryItems() {}
		public CategoryItems(InvGameItem _item) {item = _item;}
	};

	public List<CategoryItems> soldBlocks;
	public List<CategoryItems> soldItems;
	public List<CategoryItems> soldWeapons;
	public List<CategoryItems> soldTools;
	public List<CategoryItems> soldArmor;
	public List<CategoryItems> soldAnimals;
	public List<CategoryItems> soldPlants;
	public List<CategoryItems> soldVehicles;

    
	public GameObject template;


	public List<CategoryItems> GetItems(InvBaseItem.CreativeCategory category)
	{
		switch (category)
		{
			case InvBaseItem.CreativeCategory.Blocks: return this.soldBlocks;
			case InvBaseItem.CreativeCategory.Items: return this.soldItems;
			case InvBaseItem.CreativeCategory.Weapons: return this.soldWeapons;
			case InvBaseItem.CreativeCategory.Tools: return this.soldTools;
			case InvBaseItem.CreativeCategory.Armor: return this.soldArmor;
			case InvBaseItem.CreativeCategory.Animals: return this.soldAnimals;
			case InvBaseItem.CreativeCategory.Plants: return this.soldPlants;
			case InvBaseItem.CreativeCategory.Vehicles: return this.soldVehicles;
			// Any category not listed above returns null rather than an empty list.
			default: return null;
		}
	}

	public void ClearList()
	{
		Helper.DestroyChildren(this.gameObject, false);
	}

	public void LoadItems(string category)
	{
        UnityEngine.Debug.Log("Loading store list");
		this.ClearList();
		List<CategoryItems> items = this.GetItems(
			Helper.ParseEnum<InvBaseItem.CreativeCategory>(category));

		// Draw items to focus storage
		foreach(CategoryItems item in items)
		{
			GameObject newObj = Instantiate(this.template) as GameObject;	
			newObj.transform.parent = this.transform;
			newObj.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f); 

			// Inherit parent's values.
			newObj.SendMessage("SetCountByClick", item.countByClick);
			newObj.SendMessage("SetDiamondPrice", item.diamonds);

			newObj.SendMessage("ShowItem", item.item);
		}
		// Started by name; Reposition stops all of this component's coroutines once it has sent
		// its message.
		this.StartCoroutine("Reposition");
	}

	private IEnumerator Reposition()
	{
		// Waiting for the end of frame lets the children created this frame be in place before the
		// other components on this object reposition them.
		yield return new WaitForEndOfFrame();
		this.SendMessage("Reposition");
		this.StopAllCoroutines ();
	}

}
