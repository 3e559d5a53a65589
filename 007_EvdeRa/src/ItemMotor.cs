using System;
using Syravia.Terrain.chunk;
using UnityEngine;

// <summary>
//   Does the actual movement of the item
// </summary>

// require a character controller to be attached to the same game object
[RequireComponent(typeof(AABBCharacterController))]
[AddComponentMenu("Physics/Item Motor")]
public class ItemMotor : MonoBehaviour
{
    private const float BASE_FPS = 60;

    public TerrainLoader terrainLoader;
    public float gravity = 9.8f;
    /// <summary>
    /// A negative value turns gravity into an upward pull of 2 in liquid.
    /// </summary>
    public float waterGravity = -2.0f;

    public Vector3 velocity = Vector3.zero;
    public bool grounded = false; // Is the body on the ground?
    public float groundFriction = .1f; // Slow down when on the ground
    public float waterFriction = .3f; // Slow down when swimming
    public float airFriction = .001f; // slow down when in the air
    public float elasticity = .5f; // speed multiple after bouncing off a wall
    public float stickyVelocity = 0.0f; // If the speed gets under this limit, the AABB stops and remains still.

    private Transform tr; // A variable to cache the transform component
    private AABBCharacterController controller;

    private GameObject magicArrowTarget;
    private MOBManagement manager;
    private float magicArrowSpeed = 15;
    private Vector3 magicArrowDirection;
    private Transform player;

    private float timer;

    // Initialization - just get the transform's component
    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;
        if (gameObject.name == "Magic Arrow(Clone)")
        {
            manager = GameObject.FindGameObjectWithTag("MOBManager")
                .GetComponent<MOBManagement>();
            SearchForTarget();
            timer = 0;
        }
        tr = transform;
        controller = GetComponent<AABBCharacterController>();
        if (terrainLoader == null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("Terrain");
            terrainLoader = go.GetComponent<TerrainLoader>();
        }
    }

    // Update is called once per frame
    private void Update()
    {
        if (!controller.enabled || Inventory.isPaused) return;

        Block block = terrainLoader.world[Mathf.FloorToInt(tr.position.x), Mathf.FloorToInt(tr.position.y), Mathf.FloorToInt(tr.position.z)];
        bool isWater = block.IsLiquid;
        float localGravity = isWater ? waterGravity : gravity;

        if (gameObject.name == "Magic Arrow(Clone)")
        {
            timer += Time.deltaTime;
        }

        // Homing starts only after 0.2 s of flight, and only while the target is within 40 units
        // and inside the cone where the dot product exceeds 0.8, about 37 degrees off the forward
        // axis.
        if (timer > 0.2f && gameObject.name == "Magic Arrow(Clone)" && 
            magicArrowTarget != null && Vector3.Distance(
                magicArrowTarget.transform.position, transform.position) < 40.0f)
        {
            if (Vector3.Dot(transform.forward, 
                (magicArrowTarget.transform.position - transform.position).normalized) > 0.8) 
            {
                magicArrowDirection = magicArrowTarget.transform.position - transform.position;
                magicArrowDirection.Normalize();
                // Horizontal speed is pinned to magicArrowSpeed toward the target, while the
                // vertical part still falls under gravity.
                velocity = new Vector3(magicArrowDirection.x * magicArrowSpeed, (velocity.y - Vector3.up.y * localGravity * Time.deltaTime), magicArrowDirection.z * magicArrowSpeed);
            }
            else
            {
                velocity = velocity - Vector3.up * localGravity * Time.deltaTime;
            }
        }
        else
            velocity = velocity - Vector3.up * localGravity * Time.deltaTime;

        Vector3 spos = tr.position; // Start position

        // Slide the controller by our adjusted velocity.  We finalize the movement here
        // so that we can act on the results that we might get back.
        CollisionFlags collisions = controller.Move(velocity * Time.deltaTime);

        Vector3 epos = tr.position; // End position

        // Set our velocity to the actual measured movement (which might differ from that requested)
        velocity = (epos - spos) / Time.deltaTime;

        // Find how much the collison should have changed our velocity
        Vector3 wuvel = Vector3.zero; // Work Until velocity

        // This flag is cleared each frame and set again only on a collision from below.
        grounded = false;

        // Adjust the velocity due to friction.
        // Not doing velocity compontent-wise makes friction direction respond to change in direction
        if (isWater)
        {
            // Friction is scaled to a 60 fps frame: at 30 fps, deltaTime 0.0333 gives a factor of
            // 2, so water removes 60% of velocity per frame.
            wuvel += -velocity * waterFriction * (BASE_FPS * Time.deltaTime);
        }
        else
        {
            wuvel += -velocity * airFriction * (BASE_FPS * Time.deltaTime);
        }

        if (collisions != CollisionFlags.None)
        {
            float sqrmag = velocity.sqrMagnitude;
            float limit = stickyVelocity * stickyVelocity;
            // A limit of 0 turns off the sticky-speed stop, but a groundFriction of 1 or more
            // stops the item on any collision.
            if (groundFriction >= 1.0f || (sqrmag < limit && limit > 0.0f))
            {
                velocity = Vector3.zero;
                controller.enabled = false;
                // Both the controller and this component are disabled, so Update never runs again
                // and the item stays put.
                enabled = false;
                return; // Our velocity remains zero
            }

            if ((collisions & CollisionFlags.CollidedBelow) != 0)
            {
                grounded = true;
                // Only horizontal speed is damped here, so gravity keeps pressing the item onto
                // the ground.
                wuvel += new Vector3(-velocity.x, 0, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
            }
            else if ((collisions & CollisionFlags.CollidedAbove) != 0)
            {
                wuvel += new Vector3(-velocity.x, 0, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
            }
            else
            {
                // General impact response
                wuvel += new Vector3(-velocity.x, -velocity.y, -velocity.z) * groundFriction * (BASE_FPS * Time.deltaTime);
            }
        }

        // Complex computation of velocity to prevent slidiness of friction working against already low velocity
        if (velocity.sqrMagnitude > wuvel.sqrMagnitude)
        {
            // When friction would outweigh the speed, velocity is zeroed instead so the item never
            // reverses direction.
            velocity += wuvel;
        }
        else
        {
            velocity = Vector3.zero;
        }
    }

    public void SearchForTarget()
    {
        if (!Inventory.Instance.isWindowOpen() && manager != null)
        {
            // The target is never the arrow itself, and animals and NPCs qualify only while angry.
            magicArrowTarget = manager.closest(transform.position, go =>
            go != gameObject && ((go.CompareTag("Animal") && go.GetComponent<Health>().angry) || 
                go.CompareTag("Enemy") || (go.CompareTag("NPC") && go.GetComponent<Health>().angry)));
        }
        if (magicArrowTarget != null)
        {
            Debug.Log("ħ������Ŀ����========================" + magicArrowTarget.name);
        }
    }
}
