using UnityEngine;

/// <summary>The panel that describes an item picked in a recipe, quest or reward list.</summary>
public class RecipeItemDescription : MonoBehaviour
{
	public UISprite icon;
	public UILabel itemName;
	public UILabel description;
	public UILabel count;

	/// <summary>Describes the item (its icon in that colour, name, description and count, the A/B count when one is given) and shows the panel if show.</summary>
	public void Initialize(InvGameItem item, Color color, NumberExperiment number, bool show)
	{
		icon.atlas = item.iconAtlas;
		icon.spriteName = item.iconName;
		icon.color = color;
		itemName.text = T.ItemNames(item.name);
		description.text = item.itemDesc;
		count.text = number != null ? number.Value.ToString() : item.stackCount.ToString();
		gameObject.SetActive(show);
	}
}
