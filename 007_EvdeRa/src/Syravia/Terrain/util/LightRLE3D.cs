using Syravia.Terrain.chunk;

namespace Syravia.Terrain.util
{
    /// <summary>
    /// Light values of a chunk as rows of runs; this[a, b] is the row along the third axis.
    /// </summary>
    public class LightRLE3D
    {
        public struct Run
        {
            public BlockLight value;
            public byte length;
        }

        public class Row
        {
            readonly Run[] runs;

            internal Row(Run[] runs) { this.runs = runs; }

            public Run this[int index] { get { return runs[index]; } }

            public int length { get { return runs.Length; } }
        }

        readonly Row[,] rows;

        /// <summary>Every row a single run of one light.</summary>
        public LightRLE3D(int sizeA, int sizeB, int rowLength, BlockLight light)
        {
            rows = new Row[sizeA, sizeB];
            for (int a = 0; a < sizeA; a++)
                for (int b = 0; b < sizeB; b++)
                    rows[a, b] = new Row(new Run[] { new Run { value = light, length = (byte)rowLength } });
        }

        public Row this[int a, int b] { get { return rows[a, b]; } }
    }
}
