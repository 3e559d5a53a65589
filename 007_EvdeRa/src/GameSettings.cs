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
