using Syravia.MathLib;
using Syravia.Terrain.chunk;

/// <summary>A block that a tap picked in the world, and where it is.</summary>
public class BlockHit
{
	public Block target;
	public Vector3i location;

	public BlockHit(Block target, Vector3i location)
	{
		this.target = target;
		this.location = location;
	}
}
