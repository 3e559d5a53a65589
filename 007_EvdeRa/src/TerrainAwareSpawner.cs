using UnityEngine;

/// <summary>
/// The player's place in the world: kept in the world's data ("last.pos") when the game saves.
/// </summary>
public class TerrainAwareSpawner : MonoBehaviour
{
	public TerrainLoader terrain;

	public void SaveLastPos()
	{
		terrain.world.persistence.Save("last.pos", transform.position);
	}
}
