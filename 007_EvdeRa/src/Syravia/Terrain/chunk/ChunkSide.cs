namespace Syravia.Terrain.chunk
{
    /// <summary>Faces of a chunk, as flags.</summary>
    [System.Flags]
    public enum ChunkSide
    {
        None = 0,
        West = 1,
        East = 2,
        Down = 4,
        Up = 8,
        South = 16,
        North = 32,
    }
}
