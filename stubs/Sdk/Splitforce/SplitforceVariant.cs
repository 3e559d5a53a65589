// Stand-in for the Splitforce A/B-testing SDK's variant component: no test server here, so no variant is assigned and every value is the default.
using UnityEngine;

public class SplitforceVariant : MonoBehaviour
{
	public string variantName;

	/// <summary>The variant's value for this element; without a server, the default.</summary>
	public float GetFloat(string element, float defaultValue)
	{
		return defaultValue;
	}

	public void Track(string goal, float quantity) { }
}

public static class SplitforceManager
{
	/// <summary>Starts the SDK; without a server it never reports started.</summary>
	public static void Init(string appId, System.Action onInit) { }
}
