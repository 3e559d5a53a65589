/*
 * Each frame, turns the compass arrow about its Z axis to match the player's yaw.
 */
using UnityEngine;

public class Compass : MonoBehaviour {
	public bool showCoordinates = false;
	public Transform compasArrowTransform;
	public Transform player;

	void Update () {
		var tempAngle = player.transform.eulerAngles.y;
		var rotation = new Vector3(0, 0, tempAngle);
		compasArrowTransform.transform.eulerAngles = rotation;
	}
}
