/*
 * Spawns mobs at random points near the player, choosing each mob type from per-biome probability
 * tables. Start builds the tables and then runs a loop that waits and spawns once per iteration.
 */
using System;
using UnityEngine;
using System.Collections;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.MathLib;

[RequireComponent(typeof(MOBManagement))]
public class BiomeSpawner : MonoBehaviour
{
	private const int Presition = 100;

	public TerrainLoader terrainLoader;
	public WorldManager manager;
	public MOBManagement mobManager;
	public Transform player;
	private MOBTypes[,] mobIndex;
	private int[] indexCount;
	public float minPeriod = 0.3f;
	public float maxPeriod = 30f;

	[Serializable]
	public class MobSpec
	{
		public MOBTypes name;
		public float probability = 1f;
	}

	[Serializable]
	public class Fauna
	{
		public MobSpec[] mobs;
	}

	public Fauna[] fauna;

	void CreateIndex()
	{
		// Each biome row has 100 slots, and a mob with probability 0.25 fills 25 consecutive
		// slots.
		mobIndex = new MOBTypes[fauna.Length, Presition];
		indexCount = new int[fauna.Length];

		for (int i = 0; i < fauna.Length; i++) {
			int sum = 0;
			foreach (MobSpec spec in fauna[i].mobs) {
				int count = (int)(spec.probability * Presition);
				if (count <= 0)
					Dbg.WARNING_MSG (string.Format ("Probability cannot be less than {0}", 1f / Presition));
				if (sum + count >= Presition)
					Dbg.WARNING_MSG (string.Format ("for biome {0}, total prob is more than 1", (Biome)(byte) i));

				// Slots past 100 are dropped, so a mob that overflows the row gets fewer slots or
				// none.
				for (int n = 0; n < count && n + sum < Presition; n++) {
					mobIndex [i, n + sum] = spec.name;
				}
				
				sum += count;
			}
			// Slots at or above sum mean no spawn; with sum 60, each tick has a 40% chance of
			// spawning nothing.
			indexCount [i] = sum;
		}
	}

	void Start()
	{
		mobManager = mobManager ?? GetComponent<MOBManagement>();
		CreateIndex ();
		StartCoroutine (SpawnMobs());
	}

	void SpawnTick()
	{
		Vector3 pos = UnityEngine.Random.insideUnitSphere * mobManager.maxSpawnDistance + player.position;
		Vector3i curr = Vector3i.Floor (pos);
		int height;
		var prop = terrainLoader.world.GetEnvironment (curr, out height);
		var block = terrainLoader.world [curr];
		Biome biome = prop.biome;

		// Outside simple-terrain mode, a point inside the band set by prop.depth and prop.height -
		// 10 below the surface height counts as Cave.
		if (TerrainLoader.GlobalPersistence.Mode != WorldMode.SimpleTerrian &&
		    curr.Y - height < prop.height - 10 && curr.Y - height > prop.depth)
			biome = Biome.Cave;

		// A biome with no Fauna entry never spawns.
		if ((byte)biome >= mobIndex.GetLength (0))
			return;

		int selector = UnityEngine.Random.Range (0, Presition);
		if (selector >= indexCount [(byte)biome])
			return;

		MOBTypes selectedMOB = mobIndex [(byte)biome, selector];
		var mob = mobManager.mobs [(byte)selectedMOB];
		mobManager.TrySpawn (curr, selectedMOB, 10, null, false);
	}

	IEnumerator SpawnMobs()
	{
		while (true) {
			// The wait grows with the square of the fill ratio: at half of maxMobs, 0.3 + 0.25 ×
			// 29.7 ≈ 7.7 s, then varied by ±20%.
			float period = Mathf.InverseLerp (0, mobManager.maxMobs, transform.childCount);
			period = Mathf.Lerp(minPeriod, maxPeriod, period * period);
			yield return StartCoroutine(Helper.WaitForSecondsWithPause(UnityEngine.Random.Range(0.8f, 1.2f) * period));

			SpawnTick();
		}
	}
}
