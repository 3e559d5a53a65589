using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

/// <summary>The scene's shared objects, found through instance.</summary>
public class MasterDatabase : MonoBehaviour
{
	public static MasterDatabase instance;

	public TerrainLoader terrain;

	/// <summary>The furnaces and cauldrons at work, each with the notice of its finish.</summary>
	public static Dictionary<Vector3i, Notify.DelayedMessage> furnaceLocation = new Dictionary<Vector3i, Notify.DelayedMessage>(new Vector3iEqualityComparer());
	public static Dictionary<Vector3i, Notify.DelayedMessage> cauldronLocation = new Dictionary<Vector3i, Notify.DelayedMessage>(new Vector3iEqualityComparer());

	void Awake()
	{
		instance = this;
	}

	public void AddFurnace(Vector3i location, Notify.DelayedMessage message) { furnaceLocation[location] = message; }

	public void RemoveFurnace(Vector3i location) { furnaceLocation.Remove(location); }

	public void AddCauldron(Vector3i location, Notify.DelayedMessage message) { cauldronLocation[location] = message; }

	public void RemoveCauldron(Vector3i location) { cauldronLocation.Remove(location); }
}
