using System.Collections.Generic;
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using Syravia.Terrain.renderer;

/// <summary>
/// Holds the world of the scene: opens it on the persistence chosen before the scene loaded and
/// keeps its chunks streaming around the player; each chunk the world's worker renders is shown on a copy of chunkPrefab.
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
	/// <summary>The chunk object: a MeshFilter and a ChunkLoader holding the model and spawner-dot prefabs (none: chunks are not shown).</summary>
	public ChunkLoader chunkPrefab;

	private Vector3i lastVoxel;
	private Dictionary<Chunk, ChunkLoader> chunkObjects = new Dictionary<Chunk, ChunkLoader>();
	/// <summary>What the worker rendered or dropped, put on the chunk objects in Update.</summary>
	private Queue<System.Action> shown = new Queue<System.Action>();

	void Awake()
	{
		world = new PriorityWorld(new HeightMapGenerator(GlobalPersistence.seed), GlobalPersistence);
	}

	void Start()
	{
		if (chunkPrefab != null)
		{
			var chunkRenderer = new ChunkRendererRLE3();
			world.ChunkLoadedEvent += (c, priority) => { MeshParams mesh = chunkRenderer.Render(c); lock (shown) shown.Enqueue(() => Show(c, mesh)); };
			world.ChunkDroppedEvent += c => { lock (shown) shown.Enqueue(() => Drop(c)); };
		}
		lastVoxel = Vector3i.Floor(player.position);
		world.InitPlayer(lastVoxel);
	}

	void Show(Chunk c, MeshParams mesh)
	{
		ChunkLoader chunkObject;
		if (!chunkObjects.TryGetValue(c, out chunkObject))
		{
			chunkObjects[c] = chunkObject = Instantiate(chunkPrefab);
			chunkObject.transform.parent = transform;
		}
		chunkObject.Load(c.wx, c.wy, c.wz, c, mesh);
	}

	void Drop(Chunk c)
	{
		ChunkLoader chunkObject;
		if (chunkObjects.TryGetValue(c, out chunkObject))
		{
			chunkObjects.Remove(c);
			chunkObject.Clear();
			Destroy(chunkObject.gameObject);
		}
	}

	void Update()
	{
		lock (shown) while (shown.Count > 0) shown.Dequeue()();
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
