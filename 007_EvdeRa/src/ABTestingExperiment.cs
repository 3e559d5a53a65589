using UnityEngine;

/// <summary>
/// An experiment of an A/B test, run through the ABTestingVariant on its object.
/// </summary>
public class ABTestingExperiment : MonoBehaviour
{
	public ABTestingVariant Variant { get; private set; }

	public void Activate()
	{
		Variant = GetComponent<ABTestingVariant>();
		if (Variant != null) Variant.Activate();
	}

	public void Deactivate()
	{
		if (Variant != null) Variant.Deactivate();
	}
}
