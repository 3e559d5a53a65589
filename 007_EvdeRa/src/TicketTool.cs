/*
 * Shows the hand tool and the use button while this component is enabled, and hides them when it
 * is disabled; pressing use requests an ad whose completion callback grants the reward.
 */
using UnityEngine;

public class TicketTool : MonoBehaviour {
	public InventoryCollector inventoryCollector;
	public GameObject useButton;
	public GameObject handTool;
	void OnEnable(){
		if (handTool != null) {
			handTool.SetActive (true);
			handTool.SendMessage ("Enable", SendMessageOptions.DontRequireReceiver);
		}
		if (useButton != null) {
			useButton.SetActive (true);
		}
	}
	void OnDisable(){
		if (handTool != null) {
			handTool.BroadcastMessage ("Disable", SendMessageOptions.DontRequireReceiver);
		}
		if (useButton != null) {
			useButton.SetActive (false);
		}
	}
	public void UseButton(){

		Debug.Log ("TICKET: Requesting ad");
		// The reward of 5 diamonds and the Consume call run only in the ad callback, while "Ticket
		// Used" is logged as soon as the ad is requested.
		SDKService.Instance.ShowAD(TicketReward, null, null);
		Analytics.LogEvent("Ticket Used");
	}
	void TicketReward(){
		DiamondManager.Award(5, DiamondManager.DiamondSource.DIAMONDSOURCE_ADS);
		Notify.Notification("获得广告视频奖励", Color.green, 2f);
		inventoryCollector.Consume();
	}
}
