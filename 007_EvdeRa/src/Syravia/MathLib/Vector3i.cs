/*
 * Integer grid positions with arithmetic, shifts and equality, so they can serve as hash keys;
 * rotate and mirror helpers turn offsets.
 */
using System;
using UnityEngine;

namespace Syravia.MathLib
{
    /// <summary>
    /// An integer voxel coordinate (or a chunk coordinate, or a per-axis radius).
    /// </summary>
    [Serializable]
    public struct Vector3i
    {
        public int X;
        public int Y;
        public int Z;

        public static readonly Vector3i Zero = new Vector3i(0, 0, 0);

        public Vector3i(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// FloorToInt rounds toward negative infinity, so (-0.5, 1.2, 3.9) gives (-1, 1, 3), the
        /// cell holding the point; a plain cast would give 0 for x.
        /// </summary>
        public static Vector3i Floor(Vector3 v)
        {
            return new Vector3i(Mathf.FloorToInt(v.x), Mathf.FloorToInt(v.y), Mathf.FloorToInt(v.z));
        }

        public static Vector3i operator +(Vector3i a, Vector3i b) { return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3i operator -(Vector3i a, Vector3i b) { return new Vector3i(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        /// <summary>
        /// An arithmetic shift keeps the sign, so it floors: with s = 4, (-1, 17, 35) gives (-1, 1,
        /// 2).
        /// </summary>
        public static Vector3i operator >>(Vector3i a, int s) { return new Vector3i(a.X >> s, a.Y >> s, a.Z >> s); }
        public static bool operator ==(Vector3i a, Vector3i b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Vector3i a, Vector3i b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Vector3i && this == (Vector3i)obj; }
        /// <summary>
        /// Each coordinate is multiplied by its own large constant before the XOR, so swapped
        /// coordinates usually hash apart; the products wrap in C#'s default unchecked arithmetic.
        /// </summary>
        public override int GetHashCode() { return X * 73856093 ^ Y * 19349663 ^ Z * 83492791; }

        public static Vector3i MinAxis(Vector3i a, Vector3i b) { return new Vector3i(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z)); }
        public static Vector3i MaxAxis(Vector3i a, Vector3i b) { return new Vector3i(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z)); }

        /// <summary>
        /// Each axis is shifted by its own amount, taken from the matching field of s.
        /// </summary>
        public Vector3i ShiftLeft(Vector3i s) { return new Vector3i(X << s.X, Y << s.Y, Z << s.Z); }
        public Vector3i ShiftRight(Vector3i s) { return new Vector3i(X >> s.X, Y >> s.Y, Z >> s.Z); }

        public int LengthSquared() { return X * X + Y * Y + Z * Z; }

        /// <summary>True when v lies within this per-axis radius (a box, bounds included).</summary>
        public bool InRadii(Vector3i v) { return Math.Abs(v.X) <= X && Math.Abs(v.Y) <= Y && Math.Abs(v.Z) <= Z; }

        /// <summary>Turns rotation quarter turns about Y: one turn takes west (-X) to north (+Z) and north to east.</summary>
        public Vector3i RotateY(sbyte rotation)
        {
            Vector3i v = this;
            // rotation & 3 keeps the low two bits, so 4 turns nothing and -1 (as sbyte) turns
            // three times: (-1, 0, 0) becomes (0, 0, 1), then (1, 0, 0), then (0, 0, -1).
            for (int i = 0; i < (rotation & 3); i++)
                v = new Vector3i(v.Z, v.Y, -v.X);
            return v;
        }

        /// <summary>
        /// MirrorX and MirrorZ negate one horizontal axis and leave the other two.
        /// </summary>
        public Vector3i MirrorX() { return new Vector3i(-X, Y, Z); }
        public Vector3i MirrorZ() { return new Vector3i(X, Y, -Z); }

        public override string ToString() { return string.Format("({0}, {1}, {2})", X, Y, Z); }
    }
}
