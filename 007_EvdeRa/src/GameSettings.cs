using System;
using UnityEngine;

/// <summary>
/// The player's settings, each a BoolPreference child named after its setting, the view (first or
/// third person, with the bones that hold tools in the third), the background music switch, and the
/// player rig's third-person animator.
/// </summary>
public class GameSettings : MonoBehaviour
{
	public static GameSettings instance;

	public static bool ThirdPersonView;
	public static bool SplitTouchControls;
	public static bool enableDigParticles = true;
	public static bool backSoundsMute;

	public Animator thirdAnimator;
	public bool mounted;
	public Transform leftHandPosition;
	public Transform rightHandPosition;
	public Transform rightShoulderPosition;
	public Transform backPosition;

	/// <summary>Raised when the view changes between first and third person.</summary>
	public event Action ThirdviewAdjEvent;

	void Awake()
	{
		instance = this;
	}

	/// <summary>A preference changed: the setting of that name takes its value.</summary>
	public void SetPreference(string setting, bool value)
	{
		switch (setting)
		{
			case "ThirdPersonView": ThirdPersonView = value; if (ThirdviewAdjEvent != null) ThirdviewAdjEvent(); break;
			case "SplitTouchControls": SplitTouchControls = value; break;
			case "DigParticles": enableDigParticles = value; break;
			case "Music": backSoundsMute = !value; break;
			case "Sound": NGUITools.mute = !value; break;
		}
	}
}
