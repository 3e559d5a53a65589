using UnityEngine;

namespace Syravia.MathLib
{
    public static class BoundsExtensions
    {
        /// <summary>True when the box overlaps the voxel's cube; colPos is the middle of the overlap.</summary>
        public static bool IntersectVoxel(this Bounds bounds, Vector3i voxel, out Vector3 colPos)
        {
            Vector3 min = Vector3.Max(bounds.min, new Vector3(voxel.X, voxel.Y, voxel.Z));
            Vector3 max = Vector3.Min(bounds.max, new Vector3(voxel.X + 1, voxel.Y + 1, voxel.Z + 1));
            colPos = (min + max) * 0.5f;
            return min.x < max.x && min.y < max.y && min.z < max.z;
        }
    }
}
