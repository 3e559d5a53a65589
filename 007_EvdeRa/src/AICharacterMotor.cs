using UnityEngine;

/// <summary>
/// Moves a creature (and the role, through RoleCharacterMotor). Whoever drives it sets a move
/// direction (a velocity in world space, one per input; the behaviour drives input 3), a facing
/// (lookat) and jumps. Each frame the motor turns to the facing and moves through the
/// TerrainCharacterController: walking under gravity, or straight along the direction while it
/// swims or flies.
/// </summary>
[RequireComponent(typeof(CharacterController), typeof(AABBCharacterController))]
public class AICharacterMotor : CharacterMotor
{
	public Quaternion lookat = Quaternion.identity;
	public float gravity = 20f;
	public float jumpSpeed = 8f;

	protected Transform tr;
	// The forward speed the motor was made with; slowing lowers movement.maxForwardSpeed below it.
	protected float _maxForwardSpeed;

	private TerrainCharacterController controller;
	private Vector3[] inputMoveDirection = new Vector3[4];
	private bool inputJump;

	void Awake()
	{
		tr = transform;
		lookat = tr.rotation;
		_maxForwardSpeed = movement.maxForwardSpeed;
		controller = GetComponent<TerrainCharacterController>();
	}

	void Update()
	{
		UpdateFunction(Time.deltaTime);
	}

	public virtual void SetInputMoveDirection(int input, Vector3 direction)
	{
		inputMoveDirection[input] = direction;
	}

	public virtual void SetInputJump(bool jumping)
	{
		inputJump = jumping;
	}

	// Jumps once, as soon as the motor stands on the ground.
	public virtual void SetInputJumpAuto()
	{
		inputJump = true;
	}

	public virtual Vector3 GetDirection()
	{
		Vector3 direction = Vector3.zero;
		foreach (Vector3 input in inputMoveDirection)
		{
			direction += input;
		}
		return direction;
	}

	protected virtual void UpdateFunction(float DT)
	{
		tr.rotation = lookat;
		Vector3 velocity = GetDirection();
		if (!flying.flying && !swimming.swimming)
		{
			if (grounded && inputJump)
			{
				velocity.y = jumpSpeed;
				inputJump = false;
			}
			else
			{
				velocity.y = Mathf.Max(movement.velocity.y - gravity * DT, -movement.maxFallSpeed);
			}
		}
		Vector3 start = tr.position;
		grounded = (controller.Move(velocity * DT) & CollisionFlags.Below) != 0;
		movement.velocity = (tr.position - start) / DT;
	}
}
