using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.collider
{
    /// <summary>The solid block a moving box ran into.</summary>
    public class TerrainColliderHit
    {
        public Vector3i voxel;
        public Block block;

        public TerrainColliderHit(Vector3i voxel, Block block)
        {
            this.voxel = voxel;
            this.block = block;
        }
    }
}
