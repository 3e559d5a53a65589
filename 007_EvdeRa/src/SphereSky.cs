/*
 * Keeps a sky sphere centred on the player and spins it on its local x axis at rotationAmount
 * degrees per second. Both stop while Inventory.isPaused is set. With useSmoothing, each axis
 * eases toward the player through SmoothDamp over about SMOOTH_TIME seconds.
 */
using UnityEngine;

public class SphereSky : MonoBehaviour
{
    private const float SMOOTH_TIME = 0.3f;

    public bool useSmoothing;
    public float rotationAmount = 50.0f;
    public Transform player;

    private Vector3 velocity;
    private Transform t;
    private float time;

    void Start()
    {
        t = transform;
    }

    void Awake()
    {
        // Awake runs before Start; velocity is the starting state that SmoothDamp updates.
        velocity = new Vector3(0.5f, 0.5f, 0.5f);
        time = Time.time;
    }

    void LateUpdate()
    {
        //Don't rotate the skybox while the game is paused
        if (Inventory.isPaused) return;

        //Move the skybox to the player
        time += Time.deltaTime;
        Vector3 pos = new Vector3();
        if (useSmoothing)
        {
            pos.x = Mathf.SmoothDamp(t.position.x, player.position.x, ref velocity.x, SMOOTH_TIME);
            pos.y = Mathf.SmoothDamp(t.position.y, player.position.y, ref velocity.y, SMOOTH_TIME);
            pos.z = Mathf.SmoothDamp(t.position.z, player.position.z, ref velocity.z, SMOOTH_TIME);
        }
        else
        {
            pos.x = player.position.x;
            pos.y = player.position.y;
            pos.z = player.position.z;
        }
        // Slerp clamps its t to 0..1. time starts at Time.time and only grows, so once it reaches
        // 1 the sphere lands exactly on pos each frame.
        transform.position = Vector3.Slerp(transform.position, pos, time);

        //Rotate the sphere over time
        t.transform.Rotate(rotationAmount * Time.deltaTime, 0, 0);
    }
}
