/*
 * Keeps a quest arrow with the active camera and points it from the player toward a target
 * position; SetTargetPos changes the target and shows the arrow.
 */
using UnityEngine;

public class LDQuestArrow : MonoBehaviour {

	public static LDQuestArrow Instance;

	public Transform transfArrow;

	Vector3 vTargetPos = new Vector3(16, 2, 7);

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	void Update()
	{
		// When the view setting changes, reparents between the Camera and ThirdCamera objects with
		// a fixed local offset for each.
		if (GameSettings.ThirdPersonView && transform.parent.name == "Camera") {
			transform.parent = Camera.main.transform.parent.Find("ThirdPersonView/ThirdCamera");
			transform.localPosition = new Vector3(0, -1.25f, 3);
		}
		if (!GameSettings.ThirdPersonView && transform.parent.name == "ThirdCamera") {
			transform.parent = Camera.main.transform;
			transform.localPosition = new Vector3(0, -.292f, 1.416f);
		}
		
		transfArrow.forward = Vector3.Normalize(vTargetPos - PlayerHealth.instance.transform.Find("Sounds").position);
		// Fixes the x angle at 270 and keeps only the computed yaw.
		transfArrow.eulerAngles = new Vector3(270,transfArrow.eulerAngles.y,transfArrow.eulerAngles.z);
	}

	public void showArrow(bool isShow)
	{
		gameObject.SetActive(isShow);
	}

	public void SetTargetPos(Vector3 _vTargetPos)
	{
		vTargetPos = _vTargetPos;
		gameObject.SetActive(true);
	}
}
