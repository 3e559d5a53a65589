/// <summary>Why a recipe is still locked; the recipe opens by Recipe.Unlock.</summary>
public abstract class RecipeLocked
{
}
