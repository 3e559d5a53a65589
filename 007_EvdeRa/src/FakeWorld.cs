/*
 * Implements IWorld with no stored world data. Any voxel below y = 0 reads as Rock and any other
 * voxel as None. Writes, saves and player-tracking calls do nothing. Queries return empty lists,
 * null, zero or a fixed visible radius of 100 on each axis.
 */
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain;

public partial class FakeWorld : IWorld
{
  #region IWorld Chunk methods
  public Block this[int wx, int wy, int wz]
  {
    get
    {
      // Only the height matters: (5,-1,5) gives Rock and (5,0,5) gives None, whatever x and z are.
      if (wy < 0)
      {
        return new Block(BlockTypes.Rock);
      }

      return new Block(BlockTypes.None);
    }
    // Writes are discarded, so reading a voxel back after setting it still returns the computed
    // block.
    set { }
  }
  /// <summary>
  /// Routes the vector form to the integer indexer, so both forms behave the same.
  /// </summary>
  public Block this[Vector3i voxel] { get { return this[voxel.X, voxel.Y, voxel.Z]; } set { this[voxel.X, voxel.Y, voxel.Z] = value; } }

  public Vector3i MinVisibleRadius
  {
    get { return new Vector3i(100, 100, 100); }
  }

  public Vector3i MaxVisibleRadius
  {
    get { return new Vector3i(100, 100, 100); }
  }

  public event ChunkDroppedEventHandler ChunkDroppedEvent;

  public event ChunkLoadedEventHandler ChunkLoadedEvent;

  public event BlockPlacedDelegate BlockPlacedEvent;

  public event OnBedChangedDelegate BedChanged;

  public void SetVisibleRadii(Vector3i MinVisibleRadius, Vector3i MaxVisibleRadius)
  {
  }

  public void InitPlayer(Vector3i point)
  {
  }

  public void FollowPlayer(Vector3i point)
  {
  }

  public void Save()
  {
  }

  public void Stop()
  {
  }

  public int Pending()
  {
    return 0;
  }

  public int ChunkCount { get { return 0; } }

  public void Modify(System.Collections.Generic.Dictionary<Vector3i, Block> blocks)
  {
  }
  #endregion

  #region IWorld Beds, chests and data (nothing is kept)
  public void AddBed(Bed bed)
  {
  }

  public void removeBed(Vector3i bedId)
  {
  }

  public System.Collections.Generic.List<Bed> GetBeds()
  {
    return new System.Collections.Generic.List<Bed>();
  }

  public System.Collections.Generic.List<LootItem> GetChestContent(Vector3i chestCoord)
  {
    return new System.Collections.Generic.List<LootItem>();
  }

  public void SetChestContent(Vector3i chestCoord, System.Collections.Generic.List<LootItem> items)
  {
  }

  public void DeleteChest(Vector3i chestCoord)
  {
  }

  public object GetData(Vector3i coord)
  {
    return null;
  }

  public void SetData(Vector3i coord, object obj)
  {
  }

  public void DeleteData(Vector3i coord)
  {
  }
  #endregion

  #region IWorld World
  /// <summary>
  /// The world mode is the only value this class keeps between calls.
  /// </summary>
  public WorldMode Mode { get; set; }
  #endregion

  public SurfaceProperties GetEnvironment(Vector3i voxel, out int yadj)
  {
    // The height adjustment is always 0, and the surface properties are a default instance.
    yadj = 0;
    return new SurfaceProperties();
  }

  public IWorldPersistence persistence
  {
    get
    {
      // Every read builds a new MemoryWorldPersistence with seed "seed", so state written through
      // one result is not seen through the next read. Assigned values are ignored.
      return new MemoryWorldPersistence("seed");
    }
    set
    {
    }
  }
}
