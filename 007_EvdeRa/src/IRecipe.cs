/// <summary>What a crafting slot asks of a matched recipe.</summary>
public interface IRecipe
{
	InvGameItem result { get; }

	/// <summary>How many times the grid can make the recipe.</summary>
	int MaxCraft(Recipe grid);

	/// <summary>Takes the ingredients of count crafts out of the grid's items.</summary>
	void Consume(Recipe grid, int count);
}
