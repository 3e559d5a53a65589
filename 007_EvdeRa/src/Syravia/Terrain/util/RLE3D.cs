using System;
using System.Collections.Generic;

namespace Syravia.Terrain.util
{
    /// <summary>
    /// Block ids of a chunk as rows of runs: this[a, b] is the row along the third axis, kept as
    /// (value, length) runs so a renderer can walk faces run by run.
    /// </summary>
    public class RLE3D
    {
        public struct Run
        {
            public byte value;
            public byte length;
        }

        public class Row
        {
            readonly List<Run> runs = new List<Run>();
            readonly int size;

            internal Row(int size, Func<int, byte> valueAt)
            {
                this.size = size;
                for (int i = 0; i < size; i++)
                    Append(valueAt(i));
            }

            void Append(byte value)
            {
                int last = runs.Count - 1;
                if (last >= 0 && runs[last].value == value)
                    runs[last] = new Run { value = value, length = (byte)(runs[last].length + 1) };
                else
                    runs.Add(new Run { value = value, length = 1 });
            }

            public Run this[int index] { get { return runs[index]; } }

            /// <summary>Number of runs in the row.</summary>
            public int length { get { return runs.Count; } }

            internal void Set(int position, byte value)
            {
                byte[] values = new byte[size];
                int i = 0;
                foreach (Run run in runs)
                    for (int n = 0; n < run.length; n++)
                        values[i++] = run.value;
                values[position] = value;
                runs.Clear();
                foreach (byte v in values)
                    Append(v);
            }
        }

        readonly Row[,] rows;
        readonly int rowLength;

        /// <summary>Every row filled with one value.</summary>
        public RLE3D(int sizeA, int sizeB, int rowLength, byte value)
            : this(sizeA, sizeB, rowLength, (a, b, i) => value) { }

        /// <summary>Rows filled from valueAt(a, b, position in row).</summary>
        public RLE3D(int sizeA, int sizeB, int rowLength, Func<int, int, int, byte> valueAt)
        {
            rows = new Row[sizeA, sizeB];
            this.rowLength = rowLength;
            for (int a = 0; a < sizeA; a++)
                for (int b = 0; b < sizeB; b++)
                {
                    int ca = a, cb = b;
                    rows[a, b] = new Row(rowLength, i => valueAt(ca, cb, i));
                }
        }

        public Row this[int a, int b] { get { return rows[a, b]; } }

        public byte this[int a, int b, int position] { set { rows[a, b].Set(position, value); } }

        /// <summary>Every row back to a single run of id 0 (unknown).</summary>
        public void Reset()
        {
            for (int a = 0; a < rows.GetLength(0); a++)
                for (int b = 0; b < rows.GetLength(1); b++)
                    rows[a, b] = new Row(rowLength, i => 0);
        }
    }
}
