/// <summary>A recipe that the achievement of this title unlocks.</summary>
public class RecipeLockedAchieve : RecipeLocked
{
	public string title;

	public RecipeLockedAchieve(string title) { this.title = title; }
}
