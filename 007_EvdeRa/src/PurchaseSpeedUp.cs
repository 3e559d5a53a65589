/*
 * Drives a paid speed-up for a countdown. While enabled it shows the purchase UI and, each frame,
 * turns the minutes left until displayTime.finalTime into a diamond cost. Paying with diamonds or
 * consuming a Pet Revive raises OnPurchase and disables the component, which hides the UI; if the
 * timer runs out, OnTimeEnd is raised instead. The revive window sets finalTime from the current
 * character's revival record.
 */
using UnityEngine;

public class PurchaseSpeedUp : MonoBehaviour {
	public UIDisplayTime displayTime;
    public UILabel labelCost;

    public float costPerMinute;
    /// <summary>
    /// Set by Update and read by Purchase.
    /// </summary>
    protected int currentCost;

    public GameObject purchaseButton;
    public GameObject enabledSpeedUp;
    public GameObject disabledSpeedUp;

    public Inventory settings;
	public ABTestingVariant variant;

	public event System.Action OnPurchase;
	public event System.Action OnTimeEnd;

    public GameObject reviveWindow;
    public GameObject petReviveButton;
    public UILabel petReviveCount;

    public UILabel provideLabel;
    public UILabel needLabel;

    private void OnEnable () {
		Debug.Log ("PURCHASE SPEED: Enabled", this.gameObject);
        if(purchaseButton   != null) purchaseButton.SetActive (true);
        if(enabledSpeedUp   != null) enabledSpeedUp.SetActive (true);
        if(disabledSpeedUp  != null) disabledSpeedUp.SetActive(false);
        displayTime.enabled = true;
        labelCost.enabled   = true;

        if (provideLabel != null && needLabel != null) {
            provideLabel.gameObject.SetActive (true);
            needLabel.gameObject.SetActive (true);
        }
    }
	
    protected virtual void Update() {
        // Minutes remaining by the game's time manager; the value goes negative once finalTime has
        // passed.
        var timeToEnd = (float)(displayTime.finalTime - LDTimeManager._instance.getDateTime()).TotalMinutes;

        if (timeToEnd < 0.0f) {
			Debug.Log ("PURCHASE SPEED: Ending timer");
            if (OnTimeEnd != null) {
				OnTimeEnd ();
            }
            this.enabled = false;
            return;
        }

        // Rounded up so any part of a minute is charged. For example, 0.5 per minute with 3.2
        // minutes left gives ceil(1.6) = 2.
        currentCost = (int)System.Math.Ceiling ((double)(costPerMinute * timeToEnd));
        labelCost.text = currentCost.ToString();
    }

    private void OnDisable() {
		Debug.Log ("PURCHASE SPEED: Disabled", this.gameObject);
        if(purchaseButton   != null) purchaseButton.SetActive (false);
        if(enabledSpeedUp   != null) enabledSpeedUp.SetActive (false);
        if(disabledSpeedUp  != null) disabledSpeedUp.SetActive(true);
        displayTime.enabled = false;
        labelCost.enabled   = false;

        if (provideLabel != null && needLabel != null) {
            provideLabel.gameObject.SetActive (false);
            needLabel.gameObject.SetActive (false);
        }
    }

    private void FixedUpdate () {
        if (Input.GetKeyDown (KeyCode.N)) {
            UseButton ();
        }
    }

	public void UseButton ()
    {
        ShowReviveWindow ();
	}

    public void ShowReviveWindow ()
    {
        reviveWindow.SetActive (true);

        var revivalTag = CharPrefs.Current ().GetString ("revivalTag");
        // An empty revivalTag means no revival time is stored, so the timer ends now. Otherwise
        // the tag names another key that holds the date string.
        if (revivalTag.Equals (string.Empty)) {
            displayTime.finalTime = LDTimeManager._instance.getDateTime();
        } else {
            displayTime.finalTime = System.DateTime.Parse (CharPrefs.Current ().GetString (revivalTag));
        }
            
        var inventory = GameObject.FindGameObjectWithTag ("Inventory");
        var count = inventory.GetComponent<InventoryCollector> ().Count ("Pet Revive", 0);
        // The label shows at most 1, and the button's collider is turned off when no revives are
        // owned.
        petReviveCount.text = count > 0 ? "1" : "0";
        petReviveButton.GetComponent<BoxCollider> ().enabled = count != 0;
    }

    public void HideReviveWindow ()
    {
        if (reviveWindow != null) {
            reviveWindow.SetActive (false);
        }
    }

    public void UsePetRevive () 
    {
        HideReviveWindow ();

        var inventory = GameObject.FindGameObjectWithTag ("Inventory");
        // OnPurchase fires only if an item was actually consumed.
        if (inventory.GetComponent<InventoryCollector> ().Consume ("Pet Revive", 0, 1)) {
            if (OnPurchase != null) {
                OnPurchase ();
            }
            this.enabled = false;
        }
    }

    public void Purchase ()
    {
        HideReviveWindow ();

        // A negative cost does nothing. With too few diamonds, the store prompt is shown with the
        // needed amount.
        if (currentCost >= 0) {
			if (DiamondManager.value >= currentCost) {
				// The reward runs inside the callback only on success, so the timer keeps going if
				// spending fails.
				DiamondManager.Spend(currentCost, DiamondManager.DiamondUses.DIAMONDUSES_SPEEDUP, currentCost.ToString(), (bool isSuccess) => {
					if(isSuccess)
					{
						if (variant != null) {
							variant.TrackGoal ("Purchased", currentCost);
						}

						if (OnPurchase != null) {
							OnPurchase ();
						}
						
						this.enabled = false;
						
						if (!NGUITools.mute) {
        					GameObject.FindWithTag ("PurchaseSounds").audio.Play ();
						}
					}
				});
			} else {
				settings.ShowMoreDiamond(currentCost);
			}
        }
    }
}
