/*
 * Overrides each recipe's minutes and cost with values from A/B number experiments. When a
 * template is set, Awake activates at once, or waits for the testing manager's OnInit event while
 * StatusDisabled is true. Activation clones the template once per non-null recipe under this
 * object, names the clone's variant after the recipe, and applies the clone's two number
 * experiments.
 */
using UnityEngine;
using System.Collections.Generic;

public class RecipeExperimentManager : RecipeManager
{
    public string variantName;
    public GameObject template;
    public Dictionary<Recipe, ABTestingVariant> recipeVariant;

    private bool _didInit = false;
    public bool DidInit { get { return _didInit; } }

    public override void Awake()
    {
        base.Awake();
        if (template != null)
        {
            recipeVariant = new Dictionary<Recipe, ABTestingVariant>();
            if (ABTestingManager.StatusDisabled)
            {
                // Deferred path: Init runs Activate when OnInit fires, then unsubscribes so a
                // second raise does not clone the template again.
                ABTestingManager.OnInit += Init;
            }
            else
            {
                Activate();
            }
        }
        else
        {
            Debug.LogError("RECIPE EXPERIMENT: no template", gameObject);
        }
    }
    private void Init()
    {
        Activate();
        ABTestingManager.OnInit -= Init;
    }
    private void OnDestroy()
    {
        ABTestingManager.OnInit -= Init;
    }
    private void Activate()
    {
        _didInit = true;
        foreach (Recipe recipe in this.recipeList)
        {
            if (recipe != null)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, template);
                ABTestingVariant variant = obj.GetComponent<ABTestingVariant>();
                variant.variantName = variantName + recipe.name;
                // The template must carry at least two NumberExperiment components: the first
                // drives minutes and the second drives cost.
                NumberExperiment[] numbers = obj.GetComponents<NumberExperiment>();
                NumberExperiment n = numbers[0];
                n.element = "minutes";
                n.Activate();
                // A value of zero or less keeps the recipe's existing minutes.
                if (n.Value > 0)
                {
                    recipe.minutes = n.Value;
                }
                n = numbers[1];
                n.element = "cost";
                n.Activate();
                if (n.Value > 0)
                {
                    recipe.cost = n.Value;
                }
                // The indexer overwrites, so a recipe listed twice keeps the variant of its last
                // clone.
                recipeVariant[recipe] = variant;
            }
            else
            {
                Debug.LogWarning("RECIPE EXPERIMENT: invalid recipe");
            }
        }
    }
}
