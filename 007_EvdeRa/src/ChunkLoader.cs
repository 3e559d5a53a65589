/*
 * Shows one terrain chunk as a Unity object. Load places the object at the chunk origin, swaps in
 * a freshly built mesh, and starts a coroutine that brings the placed model objects in line with
 * the mesh's model map. When the chunk has spawners, Load also starts the spawner coroutine.
 * Models and spawner marker dots are cached per voxel in dictionaries that use
 * Vector3iEqualityComparer. Each refresh clears the marks, then refreshes or creates the entries
 * that are still present, then destroys the ones left unmarked. Clear destroys the mesh and every
 * cached object.
 */
using UnityEngine;
using Syravia.Terrain.chunk;
using Syravia.Terrain.renderer;
using System.Collections.Generic;
using System.Collections;
using Syravia.MathLib;

public partial class ChunkLoader : MonoBehaviour
{
  /// <summary>
  /// Cache entry for one placed object: the object, the type id and face it was built from, and the
  /// mark used by the refresh sweep.
  /// </summary>
  class ModelType
  {
    internal int typeId;
    internal GameObject obj;
    /// <summary>
    /// Cleared at the start of each refresh pass and set again for positions still present; entries
    /// left false are destroyed at the end of the pass.
    /// </summary>
    internal bool updated;
    internal int face;
  }

  private Mesh visibleMesh;
  private MeshFilter filter;
  public Chunk chunk;
  private MOBManagement mobManager;

  public GameObject[] modelTemplate;
  public GameObject blueSpawnerDot;
  public GameObject redSpawnerDot;

  /// <summary>
  /// Keyed by voxel position inside the chunk, the same coordinates used to index chunk and to set
  /// localPosition.
  /// </summary>
  private Dictionary<Vector3i, ModelType> modelIndex = new Dictionary<Vector3i, ModelType>(new Vector3iEqualityComparer());
  private Dictionary<Vector3i, ModelType> spawnerDots = new Dictionary<Vector3i, ModelType>(new Vector3iEqualityComparer());
  private Dictionary<Vector3i, GameObject> spawned = new Dictionary<Vector3i, GameObject>(new Vector3iEqualityComparer());

  void Awake()
  {
    filter = GetComponent<MeshFilter>();

    GameObject manager = GameObject.FindGameObjectWithTag("MOBManager");
    if (manager != null) { mobManager = manager.GetComponent<MOBManagement>(); }
  }

  void OnEnable()
  {
    // OnDisable stops every coroutine, so re-enabling has to start the spawner loop again.
    if (chunk != null && chunk.Spawners.Count > 0)
    {
      StartCoroutine(runSpawners());
    }
  }

  void OnDisable()
  {
    StopAllCoroutines();
  }

  internal void Load(int x, int y, int z, Chunk chunk, MeshParams chunkMesh)
  {
    this.chunk = chunk;
    // Stops any refresh still running from the previous load, so it does not keep walking an old
    // model map while reading the newly assigned chunk.
    StopAllCoroutines();
    Mesh mesh = new Mesh();
    mesh.name = string.Format("({0}, {1}, {2})", x, y, z);
    transform.position = new Vector3(x, y, z);

    if (chunkMesh != null)
      chunkMesh.ToMesh(mesh);

    // The old mesh is destroyed only after the filter holds the new one; without the Destroy,
    // every reload would leave a Mesh behind.
    Mesh prevMesh = filter.sharedMesh;
    filter.mesh = mesh;
    if (prevMesh != null) { Destroy(prevMesh); }

    // Coroutines cannot be started on an inactive GameObject, so model loading waits for OnEnable
    // or a later Load.
    if (gameObject.active && chunk != null && chunkMesh != null)
    {
      // Started by name so that this string-based StopCoroutine can find and end an earlier run.
      StopCoroutine("LoadModels");
      StartCoroutine("LoadModels", chunkMesh.getModels());
    }

    if (gameObject.active && chunk != null && chunk.Spawners.Count > 0)
    {
      StartCoroutine(runSpawners());
    }
  }

  private GameObject InstantiateModel(int index, int x, int y, int z, int face)
  {
    GameObject template = modelTemplate[index];
    // Maps the block face to a yaw: Back 0°, Left 90°, Front 180°, Right 270°. Any other face
    // value keeps 0°.
    int angle = 0;
    if (face == FaceType.Back) { angle = 0; }
    else if (face == FaceType.Left) { angle = 90; }
    else if (face == FaceType.Front) { angle = 180; }
    else if (face == FaceType.Right) { angle = 270; }
    Quaternion pose = Quaternion.Euler(0, angle, 0);
    // The .5 offsets centre the model in its voxel; voxel (3,0,5) gives (3.5,0.5,5.5).
    // localPosition is set again after parenting so the offset is relative to the chunk origin.
    GameObject item = (GameObject)Instantiate(template, new Vector3(x + .5f, y + .5f, z + .5f), pose);
    item.transform.parent = transform;
    item.transform.localPosition = new Vector3(x + .5f, y + .5f, z + .5f);
    return item;
  }

  private IEnumerator LoadModels(Dictionary<Vector3i, int> modelNames)
  {
    foreach (var model in modelIndex) { model.Value.updated = false; }

    foreach (var modelPos in modelNames)
    {
      Vector3i pos = modelPos.Key;
      int typeIndex = modelPos.Value;
      // The facing is read from the chunk's block data at that voxel, not from the model map.
      Block block = chunk[pos.X, pos.Y, pos.Z];
      int face = RYBUtil.getFace(block.data);

      ModelType prevCache;
      if (modelIndex.TryGetValue(pos, out prevCache))
      {
        // An existing object is rebuilt only when its model type or face differs from the new map;
        // otherwise it is kept and just marked.
        if (prevCache.typeId != typeIndex || prevCache.face != face)
        {
          Destroy(prevCache.obj);
          // Each destroy-and-rebuild or new instantiation waits a frame first, spreading the work
          // of a full chunk over many frames.
          yield return null;
          prevCache.obj = InstantiateModel(typeIndex, pos.X, pos.Y, pos.Z, face);
          prevCache.typeId = typeIndex;
        }
        prevCache.updated = true;
      }
      else
      {
        yield return null;
        prevCache = new ModelType
        {
          obj = InstantiateModel(typeIndex, pos.X, pos.Y, pos.Z, face),
          typeId = typeIndex,
          updated = true,
          face = face,
        };
        modelIndex.Add(pos, prevCache);
      }
    }

    // The survivors are copied to a new dictionary because entries cannot be removed from a
    // Dictionary while it is being enumerated.
    var newDic = new Dictionary<Vector3i, ModelType>(new Vector3iEqualityComparer());
    foreach (var model in modelIndex)
    {
      if (!model.Value.updated)
      {
        Destroy(model.Value.obj);
      }
      else
      {
        newDic.Add(model.Key, model.Value);
      }
    }
    modelIndex = newDic;
  }

  private GameObject InstantiateDot(GameObject prefab, int x, int y, int z)
  {
    Quaternion pose = Quaternion.Euler(0, 0, 0);
    GameObject item = (GameObject)Instantiate(prefab, new Vector3(x + .5f, y + .5f, z + .5f), pose);
    item.transform.parent = transform;
    item.transform.localPosition = new Vector3(x + .5f, y + .5f, z + .5f);
    return item;
  }

  /// <summary>
  /// Runs the same mark-and-sweep as LoadModels, but synchronously and over chunk.Spawners. It
  /// places a red dot for monster spawners and a blue dot for animal spawners.
  /// </summary>
  private void plotSpawners()
  {
    foreach (var model in spawnerDots)
    {
      model.Value.updated = false;
    }

    foreach (var pos in chunk.Spawners)
    {
      Block block = chunk[pos.X, pos.Y, pos.Z];
      BlockType type = block.type;

      ModelType prevCache;
      GameObject prefab = null;
      // Any other block type is skipped without being marked, so a dot left from an earlier
      // spawner at that position is destroyed in the sweep.
      if (type.id == BlockTypes.MonsterSpawner.id) { prefab = redSpawnerDot; }
      else if (type.id == BlockTypes.AnimalSpawner.id) { prefab = blueSpawnerDot; }
      else { continue; }

      if (spawnerDots.TryGetValue(pos, out prevCache))
      {
        // Rebuilds the dot when the block at the position changed spawner kind, for example from
        // monster to animal.
        if (prevCache.typeId != type.id)
        {
          Destroy(prevCache.obj);
          prevCache.obj = InstantiateDot(prefab, pos.X, pos.Y, pos.Z);
          prevCache.typeId = type.id;
        }
        prevCache.updated = true;
      }
      else
      {
        prevCache = new ModelType
        {
          obj = InstantiateDot(prefab, pos.X, pos.Y, pos.Z),
          typeId = type.id,
          updated = true,
        };
        spawnerDots.Add(pos, prevCache);
      }
    }

    var newDic = new Dictionary<Vector3i, ModelType>(new Vector3iEqualityComparer());
    foreach (var model in spawnerDots)
    {
      if (!model.Value.updated)
      {
        Destroy(model.Value.obj);
      }
      else
      {
        newDic.Add(model.Key, model.Value);
      }
    }
    spawnerDots = newDic;
  }

  internal void Clear()
  {
    // Coroutines are stopped only when a mesh exists; cached models and dots are destroyed either
    // way.
    if (filter.sharedMesh != null) { Destroy(filter.sharedMesh); StopAllCoroutines(); }
    foreach (var model in modelIndex) { Destroy(model.Value.obj); }
    modelIndex.Clear();

    foreach (var model in spawnerDots) { Destroy(model.Value.obj); }
    spawnerDots.Clear();
  }
}
