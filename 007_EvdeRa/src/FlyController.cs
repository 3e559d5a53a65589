using UnityEngine;

/// <summary>
/// The player's flight; StopFlying brings the player back to walking.
/// </summary>
public class FlyController : MonoBehaviour
{
	public CharacterMotor motor;

	public void StopFlying()
	{
		motor = motor ?? GetComponent<CharacterMotor>();
		motor.flying.flying = false;
	}
}
