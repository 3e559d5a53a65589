using UnityEngine;

/// <summary>
/// The result slot of a crafting grid (the storage input, width items a row): it shows what the
/// grid makes, and a click crafts it once into the inventory.
/// </summary>
public class CraftingOutputSlot : UIItemSlot
{
	public RecipeManager recipeManager;
	public ItemStorage input;
	public int width = 3;

	public override InvGameItem observedItem
	{
		get
		{
			IRecipe recipe = getRecipe();
			return (recipe != null) ? recipe.result : null;
		}
	}

	/// <summary>Nothing can be put here: the item handed over stays with the caller.</summary>
	public override InvGameItem Replace(InvGameItem item) { return item; }

	public override bool CanAccept(InvGameItem item) { return false; }

	/// <summary>The grid is matched every frame, as its slots change.</summary>
	void Update()
	{
		UpdateItem();
	}

	public virtual IRecipe getRecipe()
	{
		InvGameItem[,] items = GetItemArray();
		ConvertToEnergy(items);
		return recipeManager.search(new Recipe(items));
	}

	protected InvGameItem[,] GetItemArray()
	{
		InvGameItem[,] items = new InvGameItem[(input.size + width - 1) / width, width];
		foreach (ItemSlot slot in input)
			items[slot.index / width, slot.index % width] = slot.item;
		return items;
	}

	/// <summary>
	/// Fuel (an item with an Energy effect) stands in the grid as Energy, its minutes of burning
	/// for the count, as timed recipes ask for it.
	/// </summary>
	protected void ConvertToEnergy(InvGameItem[,] items)
	{
		for (int y = 0; y < items.GetLength(0); y++)
			for (int x = 0; x < items.GetLength(1); x++)
			{
				InvGameItem item = items[y, x];
				if (item != null && item.baseItem != null && item.baseItem.energy > 0)
					items[y, x] = InvDatabase.CreateItem("Energy", 0, item.count * item.baseItem.energy);
			}
	}

	/// <summary>Takes the ingredients of count crafts from the grid and gives their result.</summary>
	protected virtual InvGameItem Craft(int count)
	{
		InvGameItem[,] items = GetItemArray();
		ConvertToEnergy(items);
		Recipe grid = new Recipe(items);
		IRecipe recipe = recipeManager.search(grid);
		if (recipe == null) return null;
		recipe.Consume(grid, count);
		foreach (ItemSlot slot in input)
			if (slot.item != null && slot.item.count <= 0) slot.item = null;
		InvGameItem result = InvDatabase.CreateItem(recipe.result);
		result.count *= count;
		return result;
	}

	/// <summary>A drag or a long press crafts once and picks the result up.</summary>
	public override void GrabAll()
	{
		if (observedItem == null || mDraggedItem != null) return;
		mDraggedItem = Craft(1);
		dragOrigin = this;
		dragTouch = UICamera.currentTouch;
		NGUITools.PlaySound(grabSound);
		UpdateCursor();
	}

	public override void DragOne() { GrabAll(); }

	public override void DragHalf() { GrabAll(); }

	public override void OnLeftClick()
	{
		InvGameItem result = observedItem;
		if (result == null || mDraggedItem != null || !inventoryCollector.CanCollect(result)) return;
		inventoryCollector.Collect(Craft(1));
		NGUITools.PlaySound(grabSound);
		UpdateItem();
	}
}
