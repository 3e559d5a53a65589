/*
 * Lets hashed collections compare Vector3i keys through its == and GetHashCode without boxing.
 */
using System.Collections.Generic;

namespace Syravia.MathLib
{
    public class Vector3iEqualityComparer : IEqualityComparer<Vector3i>
    {
        public bool Equals(Vector3i a, Vector3i b) { return a == b; }
        public int GetHashCode(Vector3i v) { return v.GetHashCode(); }
    }
}
