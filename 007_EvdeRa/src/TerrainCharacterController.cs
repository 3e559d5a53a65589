/*
 * Moves a character through voxel terrain by clipping motion against an axis-aligned box instead
 * of relying on physics. Awake builds an AABBTerrainCollider sized by eRadius over the current
 * world and subscribes to its collision callback. OnReloadWorld rebuilds that collider for a new
 * world. Move scales the box by lossyScale, nudges a motionless character up out of the ground,
 * clips the requested delta, and applies it through an enabled CharacterController or else
 * directly to the transform. It then reports touched interactive blocks. Each collision hit is
 * forwarded to the health, mount and motor components, which are looked up lazily.
 */
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.collider;
using Syravia.Terrain.chunk;

public abstract class TerrainCharacterController : MonoBehaviour {
    public delegate void OnTouchingDelegate(Block block);

    public bool debug = false;
    public bool isGrounded = false;
    public event OnTouchingDelegate OnTouching;
    protected Transform tr;
    protected TerrainLoader terrain;
    protected CharacterController controller;
    public AABBTerrainCollider collider;
    public HealthBase health;
    public CharacterMotor moter;
    public Mount mount;
    /// <summary>
    /// Half-extents of the collision box; at unit scale the box is 0.8 × 1.8 × 0.8.
    /// </summary>
    public Vector3 eRadius = new Vector3(.4f, .9f, .4f);

    /// <summary>
    /// Fraction of the requested move taken along the blocked axis. It is set only when Move places
    /// the transform itself.
    /// </summary>
    private float _collisionDT = 0f;
    [HideInInspector]
    public Vector3 velocity = Vector3.zero;
    [HideInInspector]
    public CollisionFlags collisionFlags = CollisionFlags.None;

    public float CollisionDT
    {
        get
        {
            return _collisionDT;
        }
    }

    public virtual void Awake() {
        tr = transform;
        terrain = MasterDatabase.instance.terrain;
        collider = getCollider();
        collider.OnCollide += OnCollisionHandler;
        controller = GetComponent<CharacterController>();
    }

    public void OnReloadWorld() {
        // The handler is removed from the old collider before it is replaced, so the discarded
        // collider no longer calls into this object.
        collider.OnCollide -= OnCollisionHandler;
        collider = getCollider();
        collider.OnCollide += OnCollisionHandler;
    }

    protected AABBTerrainCollider getCollider() {
        return new AABBTerrainCollider(new AABB(-eRadius, eRadius), terrain.getWorld());
    }

    public Bounds GetBounds() {
        return new Bounds(tr.position, eRadius);
    }

    void OnDrawGizmos() {
        // Draws the full box size, twice the half-extents, scaled like the box Move uses.
        Gizmos.DrawWireCube(transform.position, Vector3.Scale(eRadius * 2, transform.lossyScale));
    }

    protected void OnCollisionHandler(TerrainColliderHit hit) {
        // While the component is disabled, collision hits are ignored entirely.
        if (!enabled) return;

        if (debug)
            Debug.Log("TERRAIN: voxel = " + hit.voxel.ToString());

        if (OnTouching != null && hit.block.type.interactive) {
            OnTouching(hit.block);
        }

        // Each reference is looked up on first use. While a component is absent, every hit repeats
        // the GetComponent call.
        if (health == null)
            health = GetComponent<HealthBase>();
        if (health != null)
            health.OnTerrainColliderHit(hit);

        if (mount == null)
            mount = GetComponent<Mount>();
        if (mount != null)
            mount.OnTerrainColliderHit(hit);

        if (moter == null)
            moter = GetComponent<CharacterMotor>();
        if (moter != null)
            moter.OnTerrainColliderHit(hit);
    }

    public CollisionFlags Move(Vector3 deltaMove) {
        if (!enabled) return collisionFlags;

        if (debug) {
            Debug.Log(string.Format("from {0} to {1} delta {2}", tr.position.ToString("F7"), (deltaMove + tr.position).ToString("F7"), deltaMove.ToString("F7")));
        }

        collider.debug = debug;

        // With a lossyScale of 2, the half-extents become (.8, 1.8, .8).
        var radius = Vector3.Scale(eRadius, transform.lossyScale);
        collider.aabb = new AABB(-radius, radius);

        // Voxel range covered by the box at the current position.
        Vector3i min = Vector3i.Floor(tr.position + collider.aabb.min);
        Vector3i max = Vector3i.Floor(tr.position + collider.aabb.max);
        
        // Runs only when there is no horizontal movement. If any covered voxel is solid and the
        // box bottom sits more than 0.5 below the top of its lowest voxel row, a non-upward move
        // becomes a 0.1 lift. For example, a bottom at 2.3 gives diff 3 - 2.3 - 0.5 = 0.2 and a
        // lift; a bottom at 2.7 gives -0.2 and no lift. The break leaves only the innermost loop.
        if (System.Math.Abs(deltaMove.x) <= float.Epsilon && System.Math.Abs(deltaMove.z) <= float.Epsilon)
        {
            for(int x = min.X; x <= max.X; ++x)
            {
                for(int y = min.Y; y <= max.Y; ++y)
                {
                    for(int z = min.Z; z <= max.Z; ++z)
                    {
                        if(terrain.world[x, y, z].IsSolid)
                        {
                            float diff = ((min.Y + 1) - (tr.position + collider.aabb.min).y);
                            diff -= 0.5f;

                            if (diff > 0f && deltaMove.y <= 0f)
                            {
                                deltaMove.y = 0.1f;
                            }

                            break;
                        }
                    }
                }
            }
        }
        
        // ClipMove returns the allowed part of the delta and writes the collision flags into the
        // shared field.
        var result = collider.ClipMove(tr.position, deltaMove, out collisionFlags);

        if (debug) {
            Debug.Log(string.Format("final delta {0}", result.ToString("F7")));

            if (result.magnitude > 10f)
                Debug.LogWarning("ouch");
        }

        // When the clipped move is effectively zero, nothing moves and the collision fraction
        // keeps its previous value.
        if (!Mathf.Approximately(result.sqrMagnitude, 0f)) {
            if (controller != null && controller.enabled) {
                controller.Move(result);
            }
            else {
                // Estimate the contact position when building collisions
                // This is needed for some advanced contact solving
                if ((CollisionFlags.Above & collisionFlags) != 0 ||
                    (CollisionFlags.Below & collisionFlags) != 0) {
                    // For a vertical hit the fraction is clipped y over requested y, and x and z
                    // shrink by it. Requested y -1 with clipped y -0.25 gives 0.25, so an x of 0.4
                    // becomes 0.1.
                    if (!Mathf.Approximately(deltaMove.y, 0f)) {
                        _collisionDT = result.y / deltaMove.y;
                        result.x *= _collisionDT;
                        result.z *= _collisionDT;
                    }
                    else {
                        _collisionDT = 0f;
                    }
                }
                else if ((CollisionFlags.Sides & collisionFlags) != 0) {
                    // For a side hit, landing on a whole z coordinate marks z as the blocked axis;
                    // otherwise x is used.
                    if (Mathf.Approximately((tr.position.z + result.z) % 1, 0f)) {
                        if (!Mathf.Approximately(deltaMove.z, 0f)) {
                            _collisionDT = result.z / deltaMove.z;
                            result.x *= _collisionDT;
                            result.y *= _collisionDT;
                        }
                        else {
                            _collisionDT = 0f;
                        }
                    }
                    else if (!Mathf.Approximately(deltaMove.x, 0f)) {
                        _collisionDT = result.x / deltaMove.x;
                        result.z *= _collisionDT;
                        result.y *= _collisionDT;
                    }
                    else {
                        _collisionDT = 0f;
                    }
                }
                tr.position = tr.position + result;
            }
        }

        if (OnTouching != null) {
            // The touch check uses the unscaled eRadius, not the scaled collider box.
            Vector3 min2 = tr.position - eRadius;
            Vector3 max2 = tr.position + eRadius;
            int x1 = Mathf.FloorToInt(min2.x);
            int y1 = Mathf.FloorToInt(min2.y);
            int z1 = Mathf.FloorToInt(min2.z);
            int x2 = Mathf.FloorToInt(max2.x);
            int y2 = Mathf.FloorToInt(max2.y);
            int z2 = Mathf.FloorToInt(max2.z);

            for (int x = x1; x <= x2; ++x) {
                for (int y = y1; y <= y2; ++y) {
                    for (int z = z1; z <= z2; ++z) {
                        var block = terrain.world[x, y, z];
                        // Every interactive voxel overlapped after the move is reported, so a
                        // block can fire OnTouching both here and from the collision handler.
                        if (block.type.interactive) {
                            OnTouching(block);
                        }
                    }
                }
            }
        }

        if (debug)
            Debug.Log("Ending position " + tr.position.ToString("F7"));

        // When the component is disabled, Move returns the flags from the last call unchanged.
        return collisionFlags;
    }
}
