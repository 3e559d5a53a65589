/// <summary>
/// A number (a price, a time, a chance) that an A/B test may change: the variant's value for
/// element while it takes part, else defaultValue.
/// </summary>
public class NumberExperiment : ABTestingExperiment
{
	public string element;
	public float defaultValue;

	public float Value
	{
		get { return Variant != null && Variant.DidInit ? Variant.GetFloat(element, defaultValue) : defaultValue; }
	}
}
