using UnityEngine;

/// <summary>The panel that describes an item picked in a recipe, quest or reward list.</summary>
public class RecipeItemDescription : MonoBehaviour
{
	public UILabel itemName;
	public UILabel itemDesc;

	/// <summary>Shows the item's name (in color) and description; show opens the panel.</summary>
	public void Initialize(InvGameItem item, Color color, NumberExperiment number, bool show)
	{
		itemName.text = item.itemName;
		itemName.color = color;
		itemDesc.text = item.itemDesc;
		gameObject.SetActive(show);
	}
}
