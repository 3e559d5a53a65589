namespace Syravia.Terrain.chunk
{
    /// <summary>Side indexes of a block's surfaces (top, bottom, left, right, front, back), as in BlockFace.</summary>
    public static class Side
    {
        public const int TOP = BlockFace.UP;
        public const int BOTTOM = BlockFace.DOWN;
        public const int WEST = BlockFace.WEST;
        public const int EAST = BlockFace.EAST;
        public const int SOUTH = BlockFace.SOUTH;
        public const int NORTH = BlockFace.NORTH;
    }
}
