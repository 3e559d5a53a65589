using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plant growing in the world (on the plant's object): it counts the seconds it has grown;
/// SaveData keeps each growing plant's count with the world, read back when the plant starts.
/// </summary>
public class GrowingPlant : MonoBehaviour
{
	static readonly List<GrowingPlant> plants = new List<GrowingPlant>();

	public float grown;

	string Key
	{
		get
		{
			Vector3 p = transform.position;
			return "plant_" + Mathf.FloorToInt(p.x) + "_" + Mathf.FloorToInt(p.y) + "_" + Mathf.FloorToInt(p.z) + ".dat";
		}
	}

	void OnEnable() { plants.Add(this); }

	void OnDisable() { plants.Remove(this); }

	void Start()
	{
		grown = TerrainLoader.GlobalPersistence.LoadFloat(Key, grown);
	}

	void Update()
	{
		grown += Time.deltaTime;
	}

	public static void SaveData()
	{
		foreach (GrowingPlant plant in plants)
			TerrainLoader.GlobalPersistence.Save(plant.Key, plant.grown);
	}
}
