using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator
{
    public interface IChunkGenerator
    {
        /// <summary>The chunk whose lowest corner is world voxel (wx, wy, wz); blocks kept in persistence replace generated ones.</summary>
        Chunk generate(int wx, int wy, int wz, ChunkPersistence persistence);

        SurfaceProperties GetEnvironment(int x, int y, int z, out int yadj);
    }
}
