using UnityEngine;

/// <summary>
/// The player's settings, each a BoolPreference child named after its setting, and the player
/// rig's third-person animator.
/// </summary>
public class GameSettings : MonoBehaviour
{
	public static GameSettings instance;

	public static bool ThirdPersonView;
	public static bool SplitTouchControls;
	public static bool enableDigParticles = true;

	public Animator thirdAnimator;
	public bool mounted;

	void Awake()
	{
		instance = this;
	}

	/// <summary>A preference changed: the setting of that name takes its value.</summary>
	public void SetPreference(string setting, bool value)
	{
		switch (setting)
		{
			case "ThirdPersonView": ThirdPersonView = value; break;
			case "SplitTouchControls": SplitTouchControls = value; break;
			case "DigParticles": enableDigParticles = value; break;
		}
	}
}
