<<<<<<< HEAD
using System;
using UnityEngine;

/// <summary>
/// The player's settings: the view (first or third person, with the bones that hold tools in the
/// third) and the background music switch.
/// </summary>
public class GameSettings : MonoBehaviour
{
	public static GameSettings instance;
	public static bool ThirdPersonView;
	public static bool backSoundsMute;

	public Transform leftHandPosition;

	/// <summary>Raised when the view changes between first and third person.</summary>
	public event Action ThirdviewAdjEvent;

	void Awake()
	{
		instance = this;
	}
}
||||||| 62c7427
=======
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
>>>>>>> meshing
