/*
 * Runs the diamond purchase window, switching between a net-payment item group and a
 * message-payment group and marking first-purchase bonuses from a saved flag number. Awake picks
 * the starting group and payment options from the channel settings. Start rearranges the net items
 * for the ThreeNet package, and every OnEnable redraws whichever group IsNetWindow last recorded.
 * Both show methods read PlayerPref_FirstPurchase and pass slot indices to showFirstPurchase.
 */
using UnityEngine;

public class LDPurchaseDiamondsWindow : MonoBehaviour
{
	public GameObject netItems;
	public GameObject messageItems;
	public GameObject[] FirstPurchase_Sprite; 
	public GameObject[] FirstPurchase_Des ; 
	public Transform[] netItems_Ttansf;
	public Transform[] messageItems_Ttansf;
    public GameObject Option_net;
    public GameObject Option_message;

	/// <summary>
	/// Remembers the last group shown so that Refresh can redraw it; each show method sets it at
	/// its end.
	/// </summary>
	bool IsNetWindow = true;
	
	void Awake ()
	{
		showNetWindow ();
		// The channel checks run after showNetWindow, so the listed carrier types end on the
		// message group with only its option visible.
		if (GameCommon.quDaoID == PackageType.QD) {
			UpdateOptionPay (Option_net, true);
			UpdateOptionPay (Option_message, false);	
		}
		if(GameCommon.curQDType == EQDTYPE.ET_migu
		 ||GameCommon.curQDType == EQDTYPE.ET_unicom
		 ||GameCommon.curQDType == EQDTYPE.ET_MM
		 ||GameCommon.curQDType == EQDTYPE.ET_leshi
		 ||GameCommon.curQDType == EQDTYPE.ET_jinli)
		{
			UpdateOptionPay (Option_net, false);
			UpdateOptionPay (Option_message, true);	
			showMessageWindow();
		}
	}
    // Use this for initialization
	
	void Start () {
		if (GameCommon.quDaoID == PackageType.ThreeNet) {
			// Moves net items 0, 3, 4 and 5 onto the positions of message items 0 to 3, and hides
			// net items 1 and 2.
			netItems_Ttansf[0].transform.localPosition = messageItems_Ttansf[0].transform.localPosition;
			netItems_Ttansf[3].transform.localPosition = messageItems_Ttansf[1].transform.localPosition;
			netItems_Ttansf[4].transform.localPosition = messageItems_Ttansf[2].transform.localPosition;
			netItems_Ttansf[5].transform.localPosition = messageItems_Ttansf[3].transform.localPosition;
			netItems.transform.localPosition = new Vector3(-302f, 208f, 0f);
			netItems_Ttansf[1].gameObject.SetActive(false);
			netItems_Ttansf[2].gameObject.SetActive(false);
		}
	}	

	void OnEnable()
	{
		Refresh ();
	}
	
	public void Refresh()
	{
		if(IsNetWindow)
		{
			showNetWindow();
		}
		else
		{
			showMessageWindow ();
		}
	}

	/// <summary>
	/// Always disables the option's BoxCollider, whether or not the object stays visible.
	/// </summary>
	void UpdateOptionPay(GameObject go, bool showGo = false)
	{
		go.GetComponent<BoxCollider>().enabled = false;
		go.SetActive (showGo);
	}
	
	/// <summary>
	/// Hiding a slot hides its badge and description. For slots 1 to 5 the description is then
	/// shown again with a fixed bonus text, while other indices stay hidden.
	/// </summary>
	void showFirstPurchase (int count, bool _isShow)
	{
		FirstPurchase_Sprite[count].gameObject.SetActive(_isShow);
		FirstPurchase_Des[count]. gameObject.SetActive(_isShow);
		
		if (!_isShow)
		{
			switch(count)
			{
			case 1:
				FirstPurchase_Des[count].GetComponent<UILabel>().text = "赠1275钻石";
				FirstPurchase_Des[count].gameObject.SetActive(true);
				break;
			case 2:
				FirstPurchase_Des[count].GetComponent<UILabel>().text = "赠600钻石";
				FirstPurchase_Des[count].gameObject.SetActive(true);
				break;
			case 3:
				FirstPurchase_Des[count].GetComponent<UILabel>().text = "赠210钻石";
				FirstPurchase_Des[count].gameObject.SetActive(true);
				break;
			case 4:
				FirstPurchase_Des[count].GetComponent<UILabel>().text = "赠80钻石";
				FirstPurchase_Des[count].gameObject.SetActive(true);
				break;
			case 5:
				FirstPurchase_Des[count].GetComponent<UILabel>().text = "赠20钻石";
				FirstPurchase_Des[count].gameObject.SetActive(true);
				break;
			}
		}
	}
	
	public void showNetWindow()
	{
		// Each decimal digit is a flag, and an even digit shows that slot's first-purchase badge.
		// For 10110: the units digit 0 shows slot 5, tens 1 hides slot 3, hundreds 1 hides slot 1,
		// thousands 0 shows slot 4 and ten-thousands 1 hides slot 2.
		int firstPurchase = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);

		messageItems.SetActive(false);
		netItems.SetActive(true);
		
		
		Option_net.GetComponent<UICheckbox>().isChecked = true;
		Option_message.GetComponent<UICheckbox>().isChecked = false;
		
		
		if(firstPurchase % 2 == 0)
		{
			showFirstPurchase (5, true);

		}
		else
		{
		    showFirstPurchase (5, false);
			
		}

		
		if(firstPurchase / 10 % 2 == 0)
		{
			showFirstPurchase (3,true);


		}
		else{
			
			
			showFirstPurchase  (3,false);

			
		}

		if(firstPurchase / 100 % 2 == 0)
		{
			showFirstPurchase (1, true);
			
		}
		else
		{
			showFirstPurchase (1,false);
			
			
		}

		
		if(firstPurchase / 1000 % 2 == 0)
		{
			showFirstPurchase (4,true);
			
		}
		else{
			
			
			showFirstPurchase  (4,false);
			
		} 


		if(firstPurchase / 10000 % 2 == 0)
		{
			showFirstPurchase (2, true);
			
		}
		else
		{
			showFirstPurchase (2,false);
			
			
		}



		IsNetWindow = true;

	}
	
	public void showMessageWindow()
	{
		int firstPurchase = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);

		messageItems.SetActive(true);
		netItems.SetActive(false);
		
		Option_net.GetComponent<UICheckbox>().isChecked = false;
		Option_message.GetComponent<UICheckbox>().isChecked = true;
		
		// Both branches pass false with indices 7 to 11, which fall outside showFirstPurchase's
		// switch, so every message slot's badge and description end hidden whatever the digits
		// hold.
		if(firstPurchase % 2 == 0)
		{
			
			showFirstPurchase (11,false);
			
			
		}
		else{

            showFirstPurchase (11,false);
			
		}
	
		if(firstPurchase / 10 % 2 == 0)
		{
			showFirstPurchase (9, false);
			
		}
		else{

		    showFirstPurchase (9,false);

		}
		
		if(firstPurchase / 100 % 2 == 0)
		{

		    showFirstPurchase (7, false);

		}
		else
		{

		    showFirstPurchase (7,false);

			
		}
		
		if(firstPurchase / 1000 % 2 == 0)
		{

		    showFirstPurchase (10, false);
			
			
		}
		else
		{

		    showFirstPurchase (10,false);
			
			
		}

		 if(firstPurchase / 10000 % 2 == 0)
		{
            showFirstPurchase (8, false);
			
		}
		else{
            showFirstPurchase (8,false);
			
		}
		 
		 
		IsNetWindow = false;
	}
}
