using System.Collections;
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

public partial class ChunkLoader
{
  /// <summary>Seconds between two spawn attempts of a spawner block.</summary>
  const float SpawnInterval = 10f;

  /// <summary>
  /// Shows the chunk's spawner dots, then has each spawner block try to bring out the mob its data
  /// names, one mob per spawner while that mob lives.
  /// </summary>
  private IEnumerator runSpawners()
  {
    plotSpawners();
    while (true)
    {
      yield return new WaitForSeconds(SpawnInterval);
      if (mobManager == null) { continue; }
      foreach (Vector3i pos in chunk.Spawners)
      {
        GameObject mob;
        if (spawned.TryGetValue(pos, out mob) && mob != null) { continue; }
        Vector3i at = pos;
        mobManager.TrySpawn(chunk.Origin + at, (MOBTypes)chunk[at.X, at.Y, at.Z].data, -1, go => spawned[at] = go);
      }
    }
  }
}
