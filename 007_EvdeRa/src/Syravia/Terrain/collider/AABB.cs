using UnityEngine;

namespace Syravia.Terrain.collider
{
    /// <summary>An axis-aligned box, its corners relative to the position it is moved from.</summary>
    public struct AABB
    {
        public Vector3 min;
        public Vector3 max;

        public AABB(Vector3 min, Vector3 max)
        {
            this.min = min;
            this.max = max;
        }
    }
}
