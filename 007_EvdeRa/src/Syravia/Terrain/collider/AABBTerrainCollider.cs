using System;
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.collider
{
    /// <summary>
    /// Moves a box through the world's solid blocks: the move is clipped axis by axis (up/down first,
    /// then x, then z) so the box stops at the face of the first solid block on its way.
    /// </summary>
    public class AABBTerrainCollider
    {
        private const float EPSILON = 0.001f;

        public AABB aabb;
        public bool debug;
        public event Action<TerrainColliderHit> OnCollide;
        private IWorld world;

        public AABBTerrainCollider(AABB aabb, IWorld world)
        {
            this.aabb = aabb;
            this.world = world;
        }

        public Vector3 ClipMove(Vector3 position, Vector3 delta, out CollisionFlags flags)
        {
            flags = CollisionFlags.None;
            Vector3 start = position;
            foreach (int axis in new[] { 1, 0, 2 })
            {
                float d = Clip(position, axis, delta[axis]);
                if (d != delta[axis])
                {
                    flags |= axis != 1 ? CollisionFlags.Sides : delta[axis] < 0 ? CollisionFlags.Below : CollisionFlags.Above;
                }
                position[axis] += d;
            }
            return position - start;
        }

        private float Clip(Vector3 position, int axis, float d)
        {
            if (d == 0f) return 0f;
            Vector3 min = position + aabb.min;
            Vector3 max = position + aabb.max;
            int a = (axis + 1) % 3, b = (axis + 2) % 3;
            // Voxels past the leading face, up to where it would end (a face only touching a block
            // does not enter it).
            float face = d > 0 ? max[axis] : min[axis];
            int from = d > 0 ? Mathf.CeilToInt(face - EPSILON) : Mathf.FloorToInt(face + EPSILON) - 1;
            int to = d > 0 ? Mathf.FloorToInt(face + d - EPSILON) : Mathf.FloorToInt(face + d + EPSILON);
            int step = d > 0 ? 1 : -1;
            for (int v = from; v * step <= to * step; v += step)
            {
                for (int i = Mathf.FloorToInt(min[a] + EPSILON); i <= Mathf.FloorToInt(max[a] - EPSILON); i++)
                {
                    for (int j = Mathf.FloorToInt(min[b] + EPSILON); j <= Mathf.FloorToInt(max[b] - EPSILON); j++)
                    {
                        int[] c = new int[3];
                        c[axis] = v;
                        c[a] = i;
                        c[b] = j;
                        Vector3i voxel = new Vector3i(c[0], c[1], c[2]);
                        Block block = world[voxel];
                        if (block.IsSolid)
                        {
                            if (debug) Debug.Log("hit " + voxel);
                            if (OnCollide != null) OnCollide(new TerrainColliderHit { voxel = voxel, block = block });
                            return d > 0 ? Mathf.Max(0f, v - face) : Mathf.Min(0f, v + 1 - face);
                        }
                    }
                }
            }
            return d;
        }
    }
}
