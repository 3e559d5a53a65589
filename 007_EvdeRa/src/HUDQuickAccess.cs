/*
 * Shows the A, B, X, Y and select images while this component is enabled and hides them while it
 * is disabled. Each unassigned image is skipped.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HUDQuickAccess : MonoBehaviour {

	public GameObject imageA;
	public GameObject imageB;
	public GameObject imageX;
	public GameObject imageY;
	public GameObject imageSelect;
	
	void OnEnable()
	{
		if(imageA != null) imageA.SetActive(true);
		if(imageB != null) imageB.SetActive(true);
		if(imageX != null) imageX.SetActive(true);
		if(imageY != null) imageY.SetActive(true);
		if(imageSelect != null) imageSelect.SetActive(true);
	}


	void OnDisable()
	{
		if(imageA != null) imageA.SetActive(false);
		if(imageB != null) imageB.SetActive(false);
		if(imageX != null) imageX.SetActive(false);
		if(imageY != null) imageY.SetActive(false);
		if(imageSelect != null) imageSelect.SetActive(false);
	}
}
