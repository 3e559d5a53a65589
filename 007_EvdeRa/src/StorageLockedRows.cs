/*
 * Shows the next locked storage row and unlocks storage slots as the player levels up. Refresh
 * activates only the row whose unlockSize equals the storage's unlocked count. When that count is
 * 14, 19 or 24, it also shows the row's level requirement and its diamond price. Init subscribes
 * to level-up events and checks immediately, unlocking five slots per qualifying row. OnEnable
 * also hides tutorial hand hints and, during two named quests, sets drag hints for the current
 * step.
 */
using UnityEngine;
using System;

public class StorageLockedRows : MonoBehaviour
{
	public InventoryStorage storage;
	public Experience xp;
	public PetExperience petXp;
	public StorageRow[] storageRows;
	private Quest quest;
	[System.Serializable]
	public class StorageRow
	{
		public GameObject row;
		public int unlockSize;
		public GameObject levelRow;
		public UILabel levelLabel;
		public int unlockLevel;
	}
	
	void OnEnable()
	{
		Refresh();
		hideGZTHand ();
		checkHandPos();

	}
	
	public void Refresh()
	{
		foreach (StorageRow storageRow in storageRows)
		{
			// The exact match means only a row whose unlockSize equals the current count is shown.
			// Rows for any other size are hidden.
			var storageUnlocked = storage.unlocked == storageRow.unlockSize;
			storageRow.row.SetActive(storageUnlocked);
			if (storageUnlocked)
			{
				if(storage.unlocked==14 || storage.unlocked==19 || storage.unlocked==24)
				{
					storageRow.levelRow.SetActive(true);
					// The displayed level is unlockLevel + 1, and the diamond price is read from a
					// NumberExperiment on the row object.
					storageRow.levelLabel.text = T.Achievements("Reach Level {0}.", storageRow.unlockLevel + 1)+"或"+storageRow.row.GetComponent<NumberExperiment>().Value+"钻石 解锁";
					continue;
				}

			}
			
			storageRow.levelRow.SetActive(false);
		}
	}
	
	public void Init(Experience xp)
	{
		this.xp = xp;
		if(storage.unlocked==14 || storage.unlocked==19 || storage.unlocked==24)
		{
			if(xp != null)
			{
				// Removing before adding keeps a single subscription even when Init is called
				// repeatedly.
				xp.LvlUpAction -= OnLevelUpPlayer;
				xp.LvlUpAction += OnLevelUpPlayer;
				OnLevelUpPlayer();
			}
		}
	}
	
	public void OnLevelUpPlayer()
	{
		if(storage.unlocked==14 || storage.unlocked==19 || storage.unlocked==24)
		{
			CheckUnlock (xp);
		}
	}
	
	public void CheckUnlock(Experience xp)
	{
		if(storage.unlocked==14 || storage.unlocked==19 || storage.unlocked==24)
		{
			foreach (StorageRow storageRow in storageRows) {
				// Each qualifying row requests five slots in the same pass. UnlockSlots re-checks
				// the 14/19/24 guard against the count left by any earlier unlock in the pass.
				if (xp.curLvl >= storageRow.unlockLevel && storage.unlocked <= storageRow.unlockSize) {
					UnlockSlots (storage, 5);
				}
			}
		}
	}
	private void UnlockSlots(InventoryStorage storage, int count)
	{
		if(storage.unlocked==14 || storage.unlocked==19 || storage.unlocked==24)
		{
			storage.Unlock(count);
		}
	}


	void hideGZTHand(){
		if (Quest.HideGongzuotaiHand) {
			if (Inventory.Instance.Hand_QuickSlots) {
				Inventory.Instance.startLoopShowHand (false);
				Inventory.Instance.Hand_QuickSlots.SetActive (false);
				Inventory.Instance.Hand_QuickSlots2.SetActive (false);
				Inventory.Instance.Hand_QuickSlots3.SetActive (false);
				// Cleared so the hands are hidden once for each time the flag is set.
				Quest.HideGongzuotaiHand = false;
			}
			
		}
	}
	void checkHandPos(){
		quest=Quest.curQuest;
		if(quest==null)
		{
			Debug.Log("quest is null !!");
			return;
		}			
		if(!quest.title.Equals("Tutorial")&&!quest.title.Equals("Dragon Master")){
			return;
		}
		if (!Inventory.Instance.Hand_QuickSlots) {
			return;
		}
		// These steps use a downward drag hint instead of per-item hints.
		if (quest.StepID.Equals ("craft_plank") || quest.StepID.Equals ("craft_stick") || quest.StepID.Equals ("ask_table2")|| quest.StepID.Equals ("ask_torch2") ||quest.StepID.Equals ("end_sword")||quest.StepID.Equals ("ask_sword3")) {
			quest.dragDown ();
			return;
		}

		string questItem1 = quest.questItem1;
		string questItem2 = quest.questItem2;
		string questItem3 = quest.questItem3;
		// The string "nothing" marks an empty quest item. The ask_sword2 and food3 steps replace
		// the item name and number passed to the hint.
		if (!questItem1.Equals ("nothing")) {
			
			
			if(quest.StepID.Equals("ask_sword2")){
				quest.dragFromTo("Stone",3);
			}else if(quest.StepID.Equals("food3")){
				quest.dragFromTo("Apple",4);

			}else{
				quest.dragFromTo(questItem1,1);
			}
			if (!quest.StepID.Equals ("set_wood")&&!quest.StepID.Equals("food3")) {
				Inventory.Instance.Hand_QuickSlots.SetActive (false);
				
			} 
		}
		if (!questItem2.Equals ("nothing")) {
			if(quest.StepID.Equals("ask_sword2")){
				quest.dragFromTo2("Stick",3);
			}else{
				quest.dragFromTo2(questItem2,2);
			}
			Inventory.Instance.Hand_QuickSlots2.SetActive (false);

		}
		if (!questItem3.Equals ("nothing")) {
			quest.dragFromTo3(questItem3,3);
			Inventory.Instance.Hand_QuickSlots3.SetActive (false);
		}
	}
	
}
