using Syravia.Terrain.chunk;

namespace Syravia.Terrain.renderer
{
    /// <summary>Turns a chunk into mesh data; null when there is nothing to draw.</summary>
    public interface IChunkRenderer
    {
        MeshParams Render(Chunk chunk);
    }
}
