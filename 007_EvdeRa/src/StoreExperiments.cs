/*
 * Names and activates every experiment under this object on enable, as "Store - Item 1", "Store -
 * Item 2" and so on in GetComponentsInChildren order. Each experiment object needs a
 * SplitforceVariant component for its name to be set. Disabling deactivates them all.
 */
using UnityEngine;

public class StoreExperiments : MonoBehaviour
{
    public bool autoActivate = true;
    void OnEnable()
    {
        int i = 1;
        foreach (var experiment in gameObject.GetComponentsInChildren<ABTestingExperiment>())
        {
            var variant = experiment.gameObject.GetComponent<SplitforceVariant>();
            variant.variantName = "Store - Item " + i;
            experiment.Activate();
            i++;
        }
    }
    void OnDisable()
    {
        foreach (var experiment in gameObject.GetComponentsInChildren<ABTestingExperiment>())
        {
            experiment.Deactivate();
        }
    }

}
