using UnityEngine;
using Syravia.MathLib;

/// <summary>The anvil's output slot: the repaired tool it shows is worked out from the anvil's stored slots.</summary>
public class RepairSlot : MonoBehaviour
{
	/// <summary>The anvil the window works on.</summary>
	public static Vector3i location;

	/// <summary>
	/// Before the anvil at location goes: its output is only worked out from the stored slots, so
	/// the stored slots are all there is to drop and nothing is added to them.
	/// </summary>
	public void CalculateDrop()
	{
	}
}
