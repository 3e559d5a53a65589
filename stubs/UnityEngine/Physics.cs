// Stand-ins for the engine's physics: colliders, rays, layer masks (there is no physics world: queries find nothing).
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Every collider here is a box sized by lossyScale around the transform position, ignoring
        /// the collider's center, size and rotation, and bounds is internal, unlike Unity's public
        /// Collider.bounds, which follows the collider's shape.
        /// </summary>
        internal virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Bounds b = bounds;
            return Vector3.Max(b.min, Vector3.Min(b.max, position));
        }
    }
    public class BoxCollider : Collider { }
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override Bounds bounds
        {
            get { Vector3 s = transform.lossyScale; return new Bounds(transform.position, Vector3.one * (2f * radius * Mathf.Max(s.x, s.y, s.z))); }
        }
    }

    /// <summary>Moves its object by what it is told (nothing blocks it: there is no physics world).</summary>
    public class CharacterController : Collider
    {
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; return CollisionFlags.None; }
    }

    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedAbove = 2, CollidedBelow = 4 }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static Collider[] OverlapSphere(Vector3 position, float radius) { return new Collider[0]; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    [Serializable]
    public struct LayerMask
    {
        int mask;
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.mask = intVal; return m; }
        public static implicit operator int(LayerMask mask) { return mask.mask; }
    }
}
