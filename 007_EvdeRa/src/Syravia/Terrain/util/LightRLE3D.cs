using Syravia.Terrain.chunk;

namespace Syravia.Terrain.util
{
    /// <summary>
    /// Light values of a chunk, row by row along the third axis (this[a, b]); a row here is one run of a single light.
    /// </summary>
    public class LightRLE3D
    {
        public class Row
        {
            internal readonly BlockLight light;
            internal readonly int length;

            internal Row(BlockLight light, int length)
            {
                this.light = light;
                this.length = length;
            }
        }

        readonly Row[,] rows;

        /// <summary>Every row a single run of one light.</summary>
        public LightRLE3D(int sizeA, int sizeB, int rowLength, BlockLight light)
        {
            rows = new Row[sizeA, sizeB];
            for (int a = 0; a < sizeA; a++)
                for (int b = 0; b < sizeB; b++)
                    rows[a, b] = new Row(light, rowLength);
        }

        public Row this[int a, int b] { get { return rows[a, b]; } }
    }
}
