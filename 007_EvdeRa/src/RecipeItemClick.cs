using UnityEngine;

/// <summary>An item shown in a list: clicked, it is described on the item description panel.</summary>
public class RecipeItemClick : MonoBehaviour
{
	public RecipeItemDescription info;
	InvGameItem item;
	Color color;
	NumberExperiment number;
	bool show;

	public void PassItem(InvGameItem item, Color color, NumberExperiment number, bool show)
	{
		this.item = item;
		this.color = color;
		this.number = number;
		this.show = show;
	}

	void OnClick()
	{
		info.Initialize(item, color, number, show);
	}
}
