using UnityEngine;

/// <summary>
/// The player's place in the world: kept in the world's data ("last.pos") when the game saves,
/// and taken back when the world is played again.
/// </summary>
public class TerrainAwareSpawner : MonoBehaviour
{
	public TerrainLoader terrain;

	void Start()
	{
		try
		{
			transform.position = terrain.world.persistence.Load("last.pos");
		}
		catch
		{
			// A new world has no saved place yet.
		}
	}

	public void SaveLastPos()
	{
		terrain.world.persistence.Save("last.pos", transform.position);
	}
}
