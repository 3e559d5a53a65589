/*
 * Runs an eight-hour cooldown on a download button. On enable it converts the static stored
 * timestamp to a DateTime and adds eight hours. While that end time is later than the time
 * manager's clock, it hides the normal label, shows the countdown label and disables the button's
 * message component. Update checks each frame and restores the button once the clock passes the
 * end.
 */
using UnityEngine;

public class DownLoadCD : MonoBehaviour {

	public static DownLoadCD instance;
	public static System.DateTime downtime;
	public static long _downtime;
	public System.DateTime finalTime;
	public GameObject uilabel;
	public GameObject cdlabel;
	public UIDisplayTime displaytime;


	/// <summary>
	/// Set only while a cooldown is showing, so Update calls DownLoadCDEnd just once per cooldown.
	/// </summary>
	bool inCd =false;

	// Use this for initialization
	void Start () {
		instance= this;
	}

	void OnEnable(){
		DownLoadCdInit ();
	}

	// Update is called once per frame
	void Update () {
		if(inCd&&LDTimeManager._instance.getDateTime() > this.finalTime)
		{
			DownLoadCDEnd ();
		}
	}
	public void DownLoadCdInit(){
		downtime = LDTimeManager.ConvertLongToDateTime (DownLoadCD._downtime);
		RefreshCD(downtime);
	}
	public void RefreshCD(System.DateTime time){

		// Example: a stored time of 10:00 ends at 18:00, so at 17:59 the countdown shows and at
		// 18:01 the button comes back.
		finalTime = time.AddHours (8);
		finalTime=time.AddHours (8);
		if (System.DateTime.Compare (finalTime, LDTimeManager._instance.getDateTime ()) > 0) {
			transform.GetComponent<UIButtonMessage>().enabled = false;
			uilabel.SetActive(false);
			cdlabel.SetActive(false);
			cdlabel.SetActive(true);
			transform.GetComponent<UIButtonMessage>().enabled = false;
			displaytime.finalTime=finalTime;
			inCd = true;
		}
		else
		{
			DownLoadCDEnd();
		}
	}
	public void DownLoadCDStart(){

	}

	public void DownLoadCDEnd(){
		cdlabel.SetActive (false);
		uilabel.SetActive (true);
		transform.GetComponent<UIButtonMessage>().enabled = true;
		inCd = false;
	}
}
