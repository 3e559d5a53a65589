using UnityEngine;

//this class reads input and converts it to input the motor expects
//motor.SetInput(....) isn't a request, it just tells the motor what to try to do next update.  It may not 
//actually do what is requested if it has to to keep itself from hitting walls etc.  Just like you control a car
//with the controller, the car's own mass and physics will determine where it actually goes.
//if this is controlling a network object, then it should check that it is the local player before reading
//input
public class RoleMoveController : MonoBehaviour
{
    private RoleCharacterMotor motor;
    private Transform tr;
    //角色工具掌管
    private RoleHandTools roleHandTools;
    
    //角色飞行
    private GameObject effect;
    //角色的动画
    private RoleAni roleAni;
    //角色飞行的特效
    public GameObject flyEffect;
    //角色飞行时特效的偏移量，离脚的高度
    public float effectOffset;
    
    

    //the rotation along the y axis we want to be rotated to
    public float upRotation = 0;

    void Awake()
    {
        tr = transform;
        motor = GetComponent<RoleCharacterMotor>();
        roleAni = GetComponent<RoleAni>();
        roleHandTools = GetComponent<RoleHandTools>();
    }

    // Use this for initialization
    void Start()
    {
		
	}

	void Update() {
        // Input is read only while the custom cursor is locked, so an unlocked cursor leaves the
        // motor with its last move and jump input unchanged.
        if (!UICustomCursor.current.Locked)
            return;
        float x = 0, y = 0;
        float rotation = 0;
        bool jump = false;

        //figure out what the user is using for input
        if (Input.GetKey(KeyCode.Home))
            y = 1;
        else if (Input.GetKey(KeyCode.End))
            y = -1;

        if (Input.GetKey(KeyCode.Delete))
            x = -1;
        else if (Input.GetKey(KeyCode.PageDown))
            x = 1;

        // Turning is 3 degrees per frame, so the turn speed depends on frame rate.
        if (Input.GetKey(KeyCode.Insert))
            rotation = -3;
        else if (Input.GetKey(KeyCode.PageUp))
            rotation = 3;


        // GetKeyDown is true for one frame only, so a jump is requested once per press, not while
        // held.
        if (Input.GetKeyDown(KeyCode.ScrollLock))
            jump = true;
        
        if (Input.GetKeyDown(KeyCode.Pause))
            FlySwich();
        // Each bracket press turns upRotation by 45 degrees; the modulo below keeps it within -360
        // to 360.
        if (Input.GetKeyDown(KeyCode.LeftBracket))
            upRotation += 45f;
        else if (Input.GetKeyDown(KeyCode.RightBracket))
            upRotation -= 45f;


        if (Input.GetKeyDown(KeyCode.Numlock))
            PlayDoubleSword();
        if (Input.GetKeyDown(KeyCode.KeypadDivide))
            EquipSword();
        
        //-------------角色移动UI控制--------------
        upRotation %= 360f; //keep this number small
        // The move vector is horizontal only; upRotation is not part of it, so x and y alone
        // set its direction and length.
        Vector3 localFacingDirection = new Vector3(x, 0, y);
        if (localFacingDirection != Vector3.zero)
        {
            // Normalise first, then scale by the clamped length squared: a full diagonal of
            // (1,0,1) has length 1.414, clamps to 1, and stays a unit vector.
            float length = localFacingDirection.magnitude;
            localFacingDirection /= length;
            length = Mathf.Min(1, length);
            length *= length;
            localFacingDirection *= length;
        }
        motor.SetInputMoveDirection(0, localFacingDirection);
        //------------角色旋转-------------
        UpdateRotation(rotation);
        //----------角色跳跃--------------
        motor.SetInputJump(jump);
	}
    void UpdateRotation(float rotation) {
        tr.Rotate(0f, rotation, 0, Space.Self);
        
    }
    //------------其他角色功能--------------------
    //飞行功能
    public void StartFlying()
    {
        // Velocity is cleared so the character does not carry its fall or run speed into flight.
        motor.movement.velocity = Vector3.zero;
        motor.flying.flying = true;
        //播放漂浮光效
        if (effect == null)
        {
            effect = Instantiate(flyEffect, new Vector3(transform.position.x, transform.position.y + effectOffset, transform.position.z), transform.rotation) as GameObject;
            // Parenting to the player makes the effect follow the character, effectOffset above
            // the feet.
            effect.transform.parent = transform;
        }
    }
    public void StopFlying()
    {
        motor.flying.flying = false;
        //关闭光特效
        if (effect != null)
            Destroy(effect);
    }
    // Pause键控制
    void FlySwich()
    {
        if (motor.flying.flying)
            StopFlying();
        else
            StartFlying();
    }
    //播放双手剑
    void PlayDoubleSword()
    {
        roleAni.PlayDoubleSword();
    }
    void EquipSword() {
        // Only works if RoleToolsInv.tools holds an entry with this id.
        roleHandTools.AddHandTool(65607);
    }
}
