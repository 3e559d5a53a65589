using System.Collections.Generic;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>Computes the light of loaded chunks: whole chunks, light spreading in from new neighbours, and changes around edited blocks.</summary>
    public interface ILightModel
    {
        void enlight(Chunk chunk);
        void Spread(Chunk chunk);
        void updateLight(Chunk chunk, Vector3i position, Block prev, Block block);
        void updateLight(Chunk chunk, Dictionary<Vector3i, Block> prevs);
    }
}
