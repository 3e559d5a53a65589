/*
 * Decides which loot tables to roll when loot drops at a transform. The first successful
 * initial-table drop of a calendar day saves that date in PlayerPrefs under "Ticket Date". Later
 * calls on the same day roll the normal table instead, and the diamond table is rolled on every
 * call that gets past the early exits.
 */
using UnityEngine;
using System;

public class TicketLoot : MonoBehaviour {
	public ItemDropLoot ticketLootInitial;
	public ItemDropLoot ticketLootNormal;
	public ItemDropLoot diamondLoot;

	static public bool initialDropped = false;
	public void TryDropTicket(Transform trans) {
		bool dailyTicketEnabled = false;

		dailyTicketEnabled = true;

		// Because the flag is forced to true, loot only drops when the SDK reports an Android ad;
		// otherwise nothing drops, diamonds included.
		if (dailyTicketEnabled && !SDKService.Instance.isAndroidAd) {
			return;
		}

		if (TerrainLoader.Mode == Syravia.Terrain.chunk.WorldMode.Creative)
			return;
		if (IfPremium.Enabled ()) {
		}

		DateTime myDateTime = DateTime.Today.Date;
		Debug.Log("Current Date: " + myDateTime.ToString());

		var init = PlayerPrefs.GetString("Ticket Date", string.Empty);
		if (!string.IsNullOrEmpty(init))
		{
			DateTime lastTicketDate = DateTime.Parse(PlayerPrefs.GetString("Ticket Date")).Date;
			Debug.Log("Last Date: " + lastTicketDate.ToString());

			if(myDateTime.Date != lastTicketDate.Date)
			{
				
				if(ticketLootInitial.AttemptDrop(trans))
				{
					initialDropped = true;
					PlayerPrefs.SetString("Ticket Date", myDateTime.ToString());
					if (!IfPremium.Enabled ()) {
						Analytics.LogEvent("Ticket Dropped");
					}
				}
			}
			else
			{
				ticketLootNormal.AttemptDrop(trans);
			}
		}
		else
		{
		
			if(ticketLootInitial.AttemptDrop(trans))
			{
				initialDropped = true;
				PlayerPrefs.SetString("Ticket Date", myDateTime.ToString());
				if (!IfPremium.Enabled ()) {
					Analytics.LogEvent("Ticket Dropped");
				}
			}
		}
		diamondLoot.AttemptDrop(trans);
	}
}
