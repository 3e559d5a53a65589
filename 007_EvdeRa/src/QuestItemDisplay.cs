using UnityEngine;

/// <summary>
/// Shows an item of a quest or reward: its icon in the given colour and its count; info is the
/// panel that describes it.
/// </summary>
public class QuestItemDisplay : MonoBehaviour
{
	public RecipeItemDescription info;
	public InvGameItem item;
	public Color color;
	public UISprite icon;
	public UILabel count;

	public void Activate()
	{
		icon.atlas = item.baseItem.iconAtlas;
		icon.spriteName = item.baseItem.iconName;
		icon.color = color;
		count.text = item.count > 1 ? item.count.ToString() : string.Empty;
	}
}
