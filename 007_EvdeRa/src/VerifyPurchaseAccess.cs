/*
 * Opens the purchase dialog for an item experiment, refreshing its price first. It shows the
 * normal description when the ask count is zero or more, and the error description otherwise.
 */
using UnityEngine;

public class VerifyPurchaseAccess : MonoBehaviour 
{
	public Inventory settings;
	public string verifyName;
	public string description;
	public string errorDesc;

	public ItemExperiment experiment;

	void Start()
	{
		settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
		experiment = experiment ?? GetComponent<ItemExperiment>();
	}

	void VerifyPurchase()
	{
		if(experiment != null)
		{
			experiment.RefreshAsk();
			if(experiment.AskItem != null)
			{
				if(experiment.AskItem.count > -1)
				{
					settings.ShowVerifyPurchase(experiment, description);
				}
				else
				{
					settings.ShowVerifyPurchase(experiment, errorDesc);
				}

				// Analytics are logged for both outcomes under the event name held in verifyName.
				Analytics.LogEvent(verifyName, "offerName:" + experiment.OfferItem.name, "offerData:" + experiment.OfferItem.data, "offerCount:" + experiment.OfferItem.count, "askName:" + experiment.AskItem.name, "askData:" + experiment.AskItem.data, "askCount:" + experiment.AskItem.count);
			}
		}
	}

}
