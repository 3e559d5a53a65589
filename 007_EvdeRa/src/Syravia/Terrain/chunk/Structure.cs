/*
 * Wraps a block array so it is read with world coordinates: the indexer subtracts min from each
 * coordinate before indexing.
 */
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>A box of blocks in world coordinates, min inclusive, max exclusive.</summary>
    public class Structure
    {
        readonly Block[,,] blocks;
        public readonly Vector3i min;
        public readonly Vector3i max;

        public Structure(Block[,,] blocks, Vector3i min, Vector3i max)
        {
            this.blocks = blocks;
            this.min = min;
            this.max = max;
        }

        public Block this[int x, int y, int z]
        {
            // With min (16, 0, 32), world (18, 5, 32) reads blocks[2, 5, 0]; coordinates outside
            // the array throw IndexOutOfRangeException.
            get { return blocks[x - min.X, y - min.Y, z - min.Z]; }
        }
    }
}
