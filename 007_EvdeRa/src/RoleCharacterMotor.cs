/*
 * Extends the AI character motor so movement input also selects animations on RoleAni.
 * SetInputJump plays the jump animation. SetInputMoveDirection rotates local input into world
 * space, passes it to the base motor, and then picks a fly, swim or run animation, forward or
 * backward. When the allowed speed goes above the movement maximum, the run animations are sped
 * up.
 */
using UnityEngine;
using Syravia.Terrain.collider;
using Syravia.Terrain.chunk;
using Syravia.Terrain;

/// <summary>
/// 角色运动控制
/// </summary>
public class RoleCharacterMotor : AICharacterMotor {
	RoleAni roleAni;//角色动画控制类
	
	void Start () {
		tr = transform;
		// RoleAni must be on the same object; otherwise the SetInput calls dereference null.
		roleAni = GetComponent<RoleAni>();
	}

	
	public override Vector3 GetDirection()
	{
		return base.GetDirection();
	}
	
	public override void OnTerrainColliderHit(TerrainColliderHit hit)
	{
		base.OnTerrainColliderHit(hit);
	}

	public override void SetInputJump(bool jumping)
	{
		if (jumping) {
			roleAni.PlayJump();
		}
		base.SetInputJump(jumping);
	}

	public override void SetInputJumpAuto()
	{
		base.SetInputJumpAuto();
	}

	public override void SetInputMoveDirection(int input,Vector3 direction)
	{
		if (direction != Vector3.zero)
		{
			Debug.Log(string.Empty);
		}
		
		// Input is in the role's local frame; the base motor receives it rotated by the
		// transform's rotation.
		base.SetInputMoveDirection(input,tr.rotation* direction);
		
		if (direction!=Vector3.zero)
		{
			Vector3 pp = new Vector3((tr.rotation* direction).x, 0f, (tr.rotation* direction).z);
			// Flying takes priority over swimming, and swimming over running. Negative local z
			// counts as backward.
			if (flying.flying)
			{
				if (direction.z < 0)
				{
					roleAni.PlayFlyBackward();
				}
				else
				{
					roleAni.PlayFlyForward();
				}
			}
			else
			{
				if (swimming.swimming)
				{
					if (direction.z < 0)
					{
						roleAni.PlaySwimBackward();
					}
					else
					{
						roleAni.PlaySwimForward();
					}
				}
				else
				{
					if (direction.z < 0)
					{
						roleAni.PlayRunBackward();
					}
					else
					{
						roleAni.PlayRunForward();
					}
				}
			}
			
		}
		else
		{
			if (swimming.swimming)
			{
				roleAni.PlaySwimIdle();
			}
			else if (direction == Vector3.zero && movement.velocity.sqrMagnitude <= _maxForwardSpeed * 0.2)
			{
				roleAni.PlayIdle();
			}
		}
		if (_maxForwardSpeed > movement.maxForwardSpeed)
		{
			AnimatorStateInfo stateInfo = roleAni.roleAnimator.GetCurrentAnimatorStateInfo(0); 
			if (stateInfo.IsName("qianjin") || stateInfo.IsName("houtui"))
			{

				if (roleAni.roleAnimator.speed == 1)
				{
					// Half of the excess ratio is added. For example, 6 against 4 gives (1.5 - 1)
					// × 0.5 + 1 = 1.25. This is only applied while the speed is still 1, so it is
					// not compounded every frame.
					roleAni.roleAnimator.speed = (_maxForwardSpeed / movement.maxForwardSpeed - 1) * 0.5f + 1;
				}

			}
			else
			{
				// Outside the run states, a boosted speed goes back to 1.
				if (roleAni.roleAnimator.speed > 1)
				{
					roleAni.roleAnimator.speed = 1;
				}
			}

		}
	}
	
	protected override  void UpdateFunction(float DT)
	{
		base.UpdateFunction(DT);

	}
}
