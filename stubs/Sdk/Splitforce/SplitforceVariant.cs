// Stand-in for the Splitforce A/B-testing SDK's variant component: no test server here, so no variant is assigned and every value is the default; only a test's own call starts it and assigns values.
using System.Collections.Generic;
using UnityEngine;

public class SplitforceVariant : MonoBehaviour
{
	public string variantName;

	/// <summary>For tests only: the values a test assigns, by variant name and element.</summary>
	public static readonly Dictionary<string, Dictionary<string, float>> assigned = new Dictionary<string, Dictionary<string, float>>();

	/// <summary>The variant's value for this element; without a server (and unless a test assigned one), the default.</summary>
	public float GetFloat(string element, float defaultValue)
	{
		Dictionary<string, float> values;
		float value;
		return variantName != null && assigned.TryGetValue(variantName, out values) && values.TryGetValue(element, out value) ? value : defaultValue;
	}

	public void Track(string goal, float quantity) { }
}

public static class SplitforceManager
{
	static System.Action started;

	/// <summary>Starts the SDK; without a server it never reports started.</summary>
	public static void Init(string appId, System.Action onInit)
	{
		started = onInit;
	}

	/// <summary>For tests only: the SDK reports started.</summary>
	public static void ReportStarted()
	{
		if (started != null) started();
	}
}
