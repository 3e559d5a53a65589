using UnityEngine;

/// <summary>Shows a recipe: the name of what it makes and, if asked, how many one craft makes.</summary>
public class DisplayRecipe : MonoBehaviour
{
	public UILabel title;
	public UILabel count;
	/// <summary>The panel that describes an item of the recipe (none: no description).</summary>
	public RecipeItemDescription info;

	public void ShowRecipe(Recipe recipe, RecipeItemDescription info, bool showCount)
	{
		this.info = info;
		title.text = T.ItemNames(recipe.name);
		count.text = showCount ? recipe.result.count.ToString() : string.Empty;
	}
}
