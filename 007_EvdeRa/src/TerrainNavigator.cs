using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

/// <summary>Follows the block its head is in and tells when the head enters another.</summary>
public class TerrainNavigator : MonoBehaviour
{
	public delegate void BlockDelegate(Block block);
	public event BlockDelegate EnterBlock;

	public Transform head;
	Block current;

	void Update()
	{
		Block block = MasterDatabase.instance.terrain.world[Vector3i.Floor((head != null ? head : transform).position)];
		if (block != current)
		{
			current = block;
			if (EnterBlock != null)
				EnterBlock(block);
		}
	}
}
