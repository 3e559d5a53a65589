using Syravia.Terrain.chunk;

/// <summary>
/// Which way a model block faces, as the BlockFace index RYBUtil keeps in its data: placed items
/// face WEST (Back, no turn), and each quarter turn goes on to NORTH, EAST, SOUTH.
/// </summary>
public static class FaceType
{
	public const int Back = BlockFace.WEST;
	public const int Left = BlockFace.NORTH;
	public const int Front = BlockFace.EAST;
	public const int Right = BlockFace.SOUTH;
}
