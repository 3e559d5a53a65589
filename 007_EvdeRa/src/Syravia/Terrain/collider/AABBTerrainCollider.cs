/*
 * Resolves a box's movement against an IWorld's solid voxels. ClipMove runs Clip once per axis, y,
 * then x, then z; each Clip shifts the shared min and max corners, so later axes test the box
 * where earlier ones left it. When a downward move lands and a horizontal move is blocked,
 * ClipMove retries from a raised box and keeps that only if it gets further.
 */
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.collider
{
    /// <summary>
    /// Moves a box through the world's solid blocks one axis at a time (y, x, z), stopping it at the
    /// first solid face; a box on the ground that a wall stops climbs a step of up to stepHeight.
    /// </summary>
    public class AABBTerrainCollider
    {
        /// <summary>
        /// Tolerance so a face lying exactly on a voxel boundary does not count as overlapping the
        /// next voxel: max.x = 3.0 covers cells up to 2.
        /// </summary>
        const float Skin = 1e-4f;

        public delegate void CollideDelegate(TerrainColliderHit hit);
        public event CollideDelegate OnCollide;

        public AABB aabb;
        public bool debug;
        public float stepHeight = 1f;
        readonly IWorld world;

        public AABBTerrainCollider(AABB aabb, IWorld world)
        {
            this.aabb = aabb;
            this.world = world;
        }

        /// <summary>The part of delta the box can move from position; flags tell which sides it touched.</summary>
        public Vector3 ClipMove(Vector3 position, Vector3 delta, out CollisionFlags flags)
        {
            flags = CollisionFlags.None;
            Vector3 min = position + aabb.min, max = position + aabb.max;
            Vector3 result = Vector3.zero;
            result.y = Clip(1, ref min, ref max, delta.y, ref flags);
            result.x = Clip(0, ref min, ref max, delta.x, ref flags);
            result.z = Clip(2, ref min, ref max, delta.z, ref flags);

            // Below is set only when a downward move hits a block, so a zero or upward vertical
            // delta never steps.
            if ((flags & CollisionFlags.Sides) != 0 && (flags & CollisionFlags.Below) != 0)
            {
                // Starts at the post-vertical height but the horizontal start, rises by up to
                // stepHeight (less under a ceiling), then retries x and z.
                Vector3 smin = min - new Vector3(result.x, 0, result.z), smax = max - new Vector3(result.x, 0, result.z);
                CollisionFlags sflags = CollisionFlags.None;
                float up = Clip(1, ref smin, ref smax, stepHeight, ref sflags);
                sflags = CollisionFlags.None;
                float sx = Clip(0, ref smin, ref smax, delta.x, ref sflags);
                float sz = Clip(2, ref smin, ref smax, delta.z, ref sflags);
                // The step is kept only if its x plus z distance beats the plain move's by more
                // than Skin.
                if (Mathf.Abs(sx) + Mathf.Abs(sz) > Mathf.Abs(result.x) + Mathf.Abs(result.z) + Skin)
                {
                    // Drops back by at most the rise, landing on whatever is below, so the net
                    // height change is up + down.
                    float down = Clip(1, ref smin, ref smax, -up, ref sflags);
                    result = new Vector3(sx, result.y + up + down, sz);
                    flags = sflags | CollisionFlags.Below;
                    if (debug)
                        Debug.Log("TERRAIN: stepped up " + (up + down));
                }
            }
            return result;
        }

        /// <summary>Moves the box along one axis by at most d, up to the first solid voxel in its way.</summary>
        float Clip(int axis, ref Vector3 min, ref Vector3 max, float d, ref CollisionFlags flags)
        {
            if (d == 0)
                return 0;
            int a1 = (axis + 1) % 3, a2 = (axis + 2) % 3;
            int from1 = Mathf.FloorToInt(min[a1] + Skin), to1 = Mathf.CeilToInt(max[a1] - Skin) - 1;
            int from2 = Mathf.FloorToInt(min[a2] + Skin), to2 = Mathf.CeilToInt(max[a2] - Skin) - 1;
            int step = d > 0 ? 1 : -1;
            // v is the first voxel layer past the leading face: moving up 1.0 from max.y = 1.5
            // starts at layer 2 and checks layers 2 and 3.
            int v = d > 0 ? Mathf.CeilToInt(max[axis] - Skin) : Mathf.FloorToInt(min[axis] + Skin) - 1;
            for (; d > 0 ? v < max[axis] + d : v + 1 > min[axis] + d; v += step)
            {
                for (int i = from1; i <= to1; i++)
                {
                    for (int j = from2; j <= to2; j++)
                    {
                        var p = new int[3];
                        p[axis] = v; p[a1] = i; p[a2] = j;
                        var voxel = new Vector3i(p[0], p[1], p[2]);
                        Block block = world[voxel];
                        if (!block.IsSolid)
                            continue;
                        // Shortens d to the gap to the blocking layer's face: a hit at layer 2
                        // from max.y = 1.5 gives 0.5.
                        d = d > 0 ? v - max[axis] : v + 1 - min[axis];
                        flags |= axis != 1 ? CollisionFlags.Sides : step > 0 ? CollisionFlags.Above : CollisionFlags.Below;
                        if (OnCollide != null)
                            OnCollide(new TerrainColliderHit(voxel, block));
                        Move(axis, ref min, ref max, d);
                        return d;
                    }
                }
            }
            Move(axis, ref min, ref max, d);
            return d;
        }

        static void Move(int axis, ref Vector3 min, ref Vector3 max, float d)
        {
            min[axis] += d;
            max[axis] += d;
        }
    }
}
