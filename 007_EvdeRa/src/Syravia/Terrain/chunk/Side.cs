namespace Syravia.Terrain.chunk
{
    /// <summary>Side indexes of a block's surfaces, as in BlockFace (left west, right east, front south, back north).</summary>
    public static class Side
    {
        public const int WEST = BlockFace.WEST;
        public const int EAST = BlockFace.EAST;
        public const int SOUTH = BlockFace.SOUTH;
        public const int NORTH = BlockFace.NORTH;
    }
}
