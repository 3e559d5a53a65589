/*
 * Defines a block type with the grass dig sound whose faces come from its surfaces array, tinted
 * by each block's data byte. Its top face is hidden under culling blocks. A side face switches to
 * surfaces[0] when the block one level down beside it is opaque.
 */
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    public class SodBlock : BlockType
    {
        public SodBlock(string name)
      : base(name, true, false,
          true, false, false, true, BlockLight.OPAQUE, 0, 0, 8, 1, 1, 1, 1, new BlockLight(0, 0, 0, 0), 1,
          10f, 3f, 10f, 10f, BlockType.DigSound.Grass, true, false)
        {
        }

        /// <summary>
        /// Differs from the first constructor only in passing topTexture where that one passes 0.
        /// </summary>
        public SodBlock(string name, byte topTexture)
      : base(name, true, false,
          true, false, false, true, BlockLight.OPAQUE, 0, topTexture, 8, 1, 1, 1, 1, new BlockLight(0, 0, 0, 0), 1,
          10f, 3f, 10f, 10f, BlockType.DigSound.Grass, true, false)
        {
        }

        public override Surface GetSurface(BlockType topType, int side)
        {
            // Hidden when the block above culls others, or when it is this same type with selfCull
            // set; otherwise the result is Unknown.
            return topType.cullOthers ? Surface.NONE :
                ((topType == this && this.selfCull) ? Surface.NONE :
                 Surface.Unknown);
        }

        public override Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
        {
            Surface s = surfaces[side];
            s.Hue = chunk[x, y, z].data;
            Block block;

            // Side faces look one level down and one step along that face's axis. Every other side
            // returns the plain surface.
            switch (side)
            {
                case Side.NORTH:
                    block = chunk[x, y - 1, z - 1];
                    break;
                case Side.SOUTH:
                    block = chunk[x, y - 1, z + 1];
                    break;
                case Side.WEST:
                    block = chunk[x - 1, y - 1, z];
                    break;
                case Side.EAST:
                    block = chunk[x + 1, y - 1, z];
                    break;
                default:
                    return s;
            }

            // An opaque block there swaps in surfaces[0] but keeps this block's hue.
            if (block.Opacity == BlockLight.OPAQUE)
            {
                s = surfaces[0];
                s.Hue = chunk[x, y, z].data;
                return s;
            }

            return s;
        }


        public override Surface GetSurface(int side, byte data)
        {
            Surface s = surfaces[side];
            s.Hue = data;
            return s;
        }
    }
}
