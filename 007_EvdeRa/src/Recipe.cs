using System.Collections.Generic;

/// <summary>
/// A crafting recipe, or a crafting grid put in the shape of one. Two are equal when their items,
/// cut to the rows and columns that hold any, lie in the same places with the same data (the
/// ingredient named by inheritData may have any data), so a recipe matches wherever it sits in
/// the grid; the counts are checked by HasEnough.
/// </summary>
public class Recipe : IRecipe
{
	public string name;
	public float mana;
	public InvGameItem[,] ingredients;
	public string inheritData;
	public double minutes;
	public float cost;
	public List<RecipeLocked> locks;
	public bool custom;

	public Recipe() { }

	public Recipe(InvGameItem[,] ingredients) { this.ingredients = ingredients; }

	public InvGameItem result { get; set; }

	/// <summary>Minutes one craft of a timed recipe takes.</summary>
	public double RequireMinutes { get { return minutes; } }

	public bool locked { get { return locks != null && locks.Count > 0; } }

	public void Unlock()
	{
		locks = null;
		CharPrefs.Current().SetInt("Recipe: " + name, 1);
		CharPrefs.Current().Save();
	}

	/// <summary>The items in the used rows and columns, row by row, and how many columns those are.</summary>
	List<InvGameItem> Used(out int width)
	{
		int top = int.MaxValue, left = int.MaxValue, bottom = -1, right = -1;
		for (int y = 0; y < ingredients.GetLength(0); y++)
			for (int x = 0; x < ingredients.GetLength(1); x++)
				if (Present(ingredients[y, x]))
				{
					top = System.Math.Min(top, y); bottom = System.Math.Max(bottom, y);
					left = System.Math.Min(left, x); right = System.Math.Max(right, x);
				}
		List<InvGameItem> used = new List<InvGameItem>();
		for (int y = top; y <= bottom; y++)
			for (int x = left; x <= right; x++)
				used.Add(Present(ingredients[y, x]) ? ingredients[y, x] : null);
		width = right - left;
		return used;
	}

	static bool Present(InvGameItem item) { return item != null && item.baseItem != null && item.count > 0; }

	public override bool Equals(object obj)
	{
		Recipe other = obj as Recipe;
		if (other == null) return false;
		int width, otherWidth;
		List<InvGameItem> mine = Used(out width), theirs = other.Used(out otherWidth);
		if (mine.Count != theirs.Count || width != otherWidth) return false;
		for (int i = 0; i < mine.Count; i++)
		{
			InvGameItem a = mine[i], b = theirs[i];
			if (a == null || b == null)
			{
				if (a != b) return false;
			}
			else if (a.baseItemID != b.baseItemID
				|| (a.data != b.data && a.name != inheritData && a.name != other.inheritData))
				return false;
		}
		return true;
	}

	public override int GetHashCode()
	{
		int width, hash = 17;
		foreach (InvGameItem item in Used(out width))
			hash = hash * 31 + (item == null ? 0 : item.baseItemID);
		return hash;
	}

	/// <summary>The grid's count of each ingredient over this recipe's count, the lowest of them.</summary>
	public int MaxCraft(Recipe grid)
	{
		int width;
		List<InvGameItem> mine = Used(out width), theirs = grid.Used(out width);
		int max = int.MaxValue;
		for (int i = 0; i < mine.Count; i++)
			if (mine[i] != null) max = System.Math.Min(max, theirs[i].count / mine[i].count);
		return max;
	}

	public bool HasEnough(Recipe grid) { return MaxCraft(grid) > 0; }

	public void Consume(Recipe grid, int count)
	{
		int width;
		List<InvGameItem> mine = Used(out width), theirs = grid.Used(out width);
		for (int i = 0; i < mine.Count; i++)
			if (mine[i] != null) theirs[i].count -= mine[i].count * count;
	}

	public InvGameItem findIngredient(string name)
	{
		foreach (InvGameItem item in ingredients)
			if (item != null && item.name == name) return item;
		return null;
	}

	/// <summary>A copy with copies of its items, so changing it leaves this one as it is.</summary>
	public Recipe Clone()
	{
		Recipe copy = (Recipe)MemberwiseClone();
		copy.ingredients = (InvGameItem[,])ingredients.Clone();
		for (int y = 0; y < ingredients.GetLength(0); y++)
			for (int x = 0; x < ingredients.GetLength(1); x++)
				if (ingredients[y, x] != null) copy.ingredients[y, x] = InvDatabase.CreateItem(ingredients[y, x]);
		if (result != null) copy.result = InvDatabase.CreateItem(result);
		return copy;
	}
}
