namespace Syravia.Terrain.chunk
{
    /// <summary>Side indexes of a block's surfaces as SodBlock reads them: west -X, east +X, north -Z (BlockFace 4), south +Z (BlockFace 5).</summary>
    public static class Side
    {
        public const int WEST = BlockFace.WEST;
        public const int EAST = BlockFace.EAST;
        public const int SOUTH = 5;
        public const int NORTH = 4;
    }
}
