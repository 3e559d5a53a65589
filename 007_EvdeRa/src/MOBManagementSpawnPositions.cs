using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

public partial class MOBManagement
{
	/// <summary>
	/// Tries a few random columns within distance of the spawner (across and up/down) and returns the
	/// first block from the top that fits: the air above solid ground, water under water, or water
	/// with air above it.
	/// </summary>
	bool findPosition(Vector3i spawnerPos, int distance, SpawnStrategy strategy, out Vector3i spawnPos)
	{
		IWorld world = terrainLoader.world;
		for (int tries = 0; tries < 8; tries++)
		{
			int x = spawnerPos.X + Random.Range(-distance, distance + 1);
			int z = spawnerPos.Z + Random.Range(-distance, distance + 1);
			for (int y = spawnerPos.Y + distance; y >= spawnerPos.Y - distance; y--)
			{
				BlockType below = world[x, y - 1, z].type, at = world[x, y, z].type, above = world[x, y + 1, z].type;
				bool fits;
				switch (strategy)
				{
					case SpawnStrategy.Aquatic: fits = at.liquid && above.liquid; break;
					case SpawnStrategy.WaterSurface: fits = at.liquid && !above.liquid && !above.solid; break;
					default: fits = below.solid && !at.solid && !at.liquid && !above.solid && !above.liquid; break;
				}
				if (fits)
				{
					spawnPos = new Vector3i(x, y, z);
					return true;
				}
			}
		}
		spawnPos = spawnerPos;
		return false;
	}

	bool findTerrestrialPosition(Vector3i spawnerPos, int distance, out Vector3i spawnPos)
	{
		return findPosition(spawnerPos, distance, SpawnStrategy.Terrestrial, out spawnPos);
	}

	bool findAquaticPosition(Vector3i spawnerPos, int distance, out Vector3i spawnPos)
	{
		return findPosition(spawnerPos, distance, SpawnStrategy.Aquatic, out spawnPos);
	}

	bool findWaterSurfacePosition(Vector3i spawnerPos, int distance, out Vector3i spawnPos)
	{
		return findPosition(spawnerPos, distance, SpawnStrategy.WaterSurface, out spawnPos);
	}
}
