using Syravia.MathLib;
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

	/// <summary>
	/// The free respawn (PlayerHealth sends it): on the block the bed saved ("spawn.pos"); without one, at the
	/// world's starting place, the origin as BedLocator takes it, standing on the ground of that column.
	/// </summary>
	void Respawn()
	{
		Vector3i column;
		float ground;
		try
		{
			column = Vector3i.Floor(terrain.world.persistence.Load("spawn.pos"));
			ground = column.Y;
		}
		catch
		{
			// No bed has set a spawn point yet.
			int yadj;
			column = new Vector3i(0, 0, 0);
			ground = terrain.world.GetEnvironment(column, out yadj).height;
		}
		// The block's centre, the feet on top of the ground block: the player's box is 0.9 high each side of its centre.
		transform.position = new Vector3(column.X + 0.5f, ground + 1.9f, column.Z + 0.5f);
	}

	/// <summary>The in-place respawn (PlayerHealth sends it): the player stands up where he died.</summary>
	void CurrentRespawn()
	{
	}
}
