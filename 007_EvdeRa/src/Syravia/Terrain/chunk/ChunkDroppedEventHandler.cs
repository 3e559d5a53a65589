/*
 * Handler signature for IWorld.ChunkDroppedEvent, given the chunk that is dropped.
 */
namespace Syravia.Terrain.chunk
{
    public delegate void ChunkDroppedEventHandler(Chunk chunk);
}
