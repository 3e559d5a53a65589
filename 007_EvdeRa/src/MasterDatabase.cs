using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

/// <summary>The scene's shared objects, found through instance.</summary>
public partial class MasterDatabase : MonoBehaviour
{
	public static MasterDatabase instance;

	public TerrainLoader terrain;

	/// <summary>The furnaces and cauldrons at work, each with the notice of its finish.</summary>
	public static Dictionary<Vector3i, Notify.DelayedMessage> furnaceLocation = new Dictionary<Vector3i, Notify.DelayedMessage>(new Vector3iEqualityComparer());
	public static Dictionary<Vector3i, Notify.DelayedMessage> cauldronLocation = new Dictionary<Vector3i, Notify.DelayedMessage>(new Vector3iEqualityComparer());
	/// <summary>The anvils with a repair at work, each with the notice of its finish.</summary>
	public static Dictionary<Vector3i, Notify.DelayedMessage> anvilLocation = new Dictionary<Vector3i, Notify.DelayedMessage>(new Vector3iEqualityComparer());

	/// <summary>The anvil window's output slot.</summary>
	public RepairSlot anvilOutput;

	void Awake()
	{
		instance = this;
	}

	public void AddFurnace(Vector3i location, Notify.DelayedMessage message) { furnaceLocation[location] = message; }

	public void RemoveFurnace(Vector3i location) { furnaceLocation.Remove(location); }

	public void AddCauldron(Vector3i location, Notify.DelayedMessage message) { cauldronLocation[location] = message; }

	public void RemoveCauldron(Vector3i location) { cauldronLocation.Remove(location); }

	public void RemoveAnvil(Vector3i location) { anvilLocation.Remove(location); }
}
