using UnityEngine;

/// <summary>The panel that describes an item picked in a recipe, quest or reward list.</summary>
public class RecipeItemDescription : MonoBehaviour
{
}
