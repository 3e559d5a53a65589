/*
 * Shows or hides this object on Awake from GameConfigManager.enableUserSystem.
 */
using UnityEngine;

public class IfEnableUserSystem : MonoBehaviour {
	void Awake () {
		if(!GameConfigManager.enableUserSystem)
			gameObject.SetActive (false);
		else
			gameObject.SetActive (true);
	}
}
