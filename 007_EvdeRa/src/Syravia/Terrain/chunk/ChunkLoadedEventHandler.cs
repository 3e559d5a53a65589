namespace Syravia.Terrain.chunk
{
    /// <summary>A chunk is loaded or changed and needs rendering; priority grows with urgency.</summary>
    public delegate void ChunkLoadedEventHandler(Chunk chunk, int priority);
}
