using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;

/// <summary>
/// Holds the world of the scene: opens it on the persistence chosen before the scene loaded and
/// keeps its chunks streaming around the player.
/// </summary>
public class TerrainLoader : MonoBehaviour
{
	/// <summary>The world the next scene opens (set by the world menu and the dungeon entrances).</summary>
	public static IWorldPersistence GlobalPersistence;

	/// <summary>The mode of that world; Survival while none is open.</summary>
	public static WorldMode Mode
	{
		get { return GlobalPersistence != null ? GlobalPersistence.Mode : WorldMode.Survival; }
	}

	public Transform player;
	public IWorld world;

	private Vector3i lastVoxel;

	void Awake()
	{
		world = new PriorityWorld(new HeightMapGenerator(GlobalPersistence.seed), GlobalPersistence);
	}

	void Start()
	{
		lastVoxel = Vector3i.Floor(player.position);
		world.InitPlayer(lastVoxel);
	}

	void Update()
	{
		Vector3i voxel = Vector3i.Floor(player.position);
		if (voxel != lastVoxel)
		{
			lastVoxel = voxel;
			world.FollowPlayer(voxel);
		}
	}

	void OnDestroy()
	{
		world.Stop();
	}

	public IWorld getWorld()
	{
		return world;
	}

	public void Save()
	{
		world.Save();
	}

	/// <summary>True when a solid block lies on the segment between the two points.</summary>
	public bool RayCastForSolid(Vector3 from, Vector3 to)
	{
		Vector3 step = to - from;
		int steps = Mathf.CeilToInt(step.magnitude * 10);
		for (int i = 1; i < steps; i++)
		{
			if (world[Vector3i.Floor(from + step * ((float)i / steps))].IsSolid)
				return true;
		}
		return false;
	}
}
