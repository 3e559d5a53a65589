/*
 * Handler signature for IWorld.BlockPlacedEvent, given the voxel and its block.
 */
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    public delegate void BlockPlacedDelegate(Vector3i position, Block block);
}
