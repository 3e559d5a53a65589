/*
 * Fills the shared purchase confirmation dialog with the offered and asked items and passes on a
 * confirmed purchase. Activate stores the requesting object. Purchase closes the dialog through
 * Inventory and sends CheckPurchase to that object, which StoreItem handles.
 */
using UnityEngine;

public class VerifyPurchase : MonoBehaviour 
{
	public Inventory settings;
	public UISprite offerIcon;
	public UILabel offerName;
	public UILabel offerDesc;
	public UISprite askIcon;
	public UILabel askCost;
	public GameObject purchaseButton;
	
	GameObject reference;

	void Start()
	{
		settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
	}


    #region Activate
    public void Activate(GameObject reference, InvGameItem offerItem, InvGameItem askItem, string desc)
	{
		this.reference = reference;

		if(offerItem != null)
		{
			offerIcon.atlas = offerItem.iconAtlas;
			offerIcon.spriteName = offerItem.iconName;
			offerIcon.color = offerItem.color;
			offerName.text = offerItem.itemName;
            //set item desc
            offerDesc.text = string.IsNullOrEmpty(desc) ? offerItem.itemDesc : T.Items(desc);

			offerIcon.enabled = true;
			offerName.enabled = true;
			offerDesc.enabled = true;
		}
		else
		{
			offerIcon.enabled = false;
			offerName.enabled = false;
			offerDesc.enabled = false;
		} 

		if(askItem != null)
		{
			// A negative cost hides the purchase button, as does a missing ask item, so the dialog
			// can only be read.
			if(askItem.count < 0)
			{
				purchaseButton.SetActive(false);
			}
			else
			{
				purchaseButton.SetActive(true);		
				askIcon.atlas = askItem.iconAtlas;
				askIcon.spriteName = askItem.iconName;
				askIcon.color = askItem.color;
				askCost.text = askItem.count.ToString();
				Debug.Log("修改价格="+askCost.text);
				// The price takes the same fixed diamond color, or white with a black outline, as
				// StoreItem's ask label.
				if (askItem.name == "Diamond")
				{
				    askCost.color = new Color(43.0f / 255.0f, 101.0f / 255.0f, 160.0f / 255.0f, 1.0f);
				    askCost.effectColor = Color.white;

				}
				
				else
				{
				    askCost.color = Color.white;
				    askCost.effectColor = Color.black;
				}

			}
		}
		else
		{
			purchaseButton.SetActive(false);
		}

	}
	#endregion



	#region Purchase
	void Purchase()
	{
		settings.CloseVerifyPurchase();
		reference.SendMessage("CheckPurchase");
	}
	#endregion
}
