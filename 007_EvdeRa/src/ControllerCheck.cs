using UnityEngine;

/// <summary>Whether a game controller is plugged in, checked every frame.</summary>
public class ControllerCheck : MonoBehaviour
{
	public static bool hasController;

	void Update()
	{
		hasController = Input.GetJoystickNames().Length > 0;
	}
}
