/*
 * Keeps a marker at a target position facing the active camera. Each frame it moves under
 * ThirdCamera or the main camera, chosen by GameSettings.ThirdPersonView. Setting a target also
 * shows the marker.
 */
using UnityEngine;

public class LDEllaNo : MonoBehaviour {

	public static LDEllaNo Instance ;
	
	public Transform thirdCamera;
	
	private Transform mainCamera;
	
	/// <summary>
	/// Default target used until SetTargetPos is called.
	/// </summary>
	private Vector3 vTargetPos = new Vector3(0, 100, 0);
	
	void Awake(){
	
		Instance = this ;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameSettings.ThirdPersonView)
		{
			// Reparenting is keyed on the parent's name, so it switches only when the parent is
			// the other view's camera.
			if(transform.parent.name == "Camera")
            {
				transform.parent = Camera.main.transform.parent.Find("ThirdPersonView/ThirdCamera");
			}
		}
		
		if(!GameSettings.ThirdPersonView)
		{
			if(transform.parent.name == "ThirdCamera")
            {
				transform.parent = Camera.main.transform;
			}
		}
		
		if(GameSettings.ThirdPersonView)
		{
			if(thirdCamera == null)
			{
				thirdCamera = Camera.main.transform.parent.Find("ThirdPersonView/ThirdCamera");
			}
			
			// In third person the marker is pulled 0.8 units back from the target, along the
			// parent camera's forward.
			transform.position = vTargetPos - transform.parent.forward.normalized * 0.8f;
			
			transform.LookAt(thirdCamera);
			
			// After LookAt the yaw is turned 180 degrees so the marker's other side faces the
			// camera.
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y + 180,transform.localEulerAngles.z);
		}
		else
		{
			if(mainCamera == null)
			{
				mainCamera = Camera.main.transform;
			}
			
			transform.position = vTargetPos;
			
			transform.LookAt(mainCamera);
			
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y + 180,transform.localEulerAngles.z);
		}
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
