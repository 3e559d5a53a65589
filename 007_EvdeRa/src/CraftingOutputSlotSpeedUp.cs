/*
 * A timed output slot for a furnace or cauldron that crafts one batch of the matched recipe at a
 * time and can finish all pending batches through a purchase. InitData loads persisted state for
 * the static location, and OnEnable either catches up on finished batches through OnComplete or
 * restarts the fill timer. getRecipe, run through UpdateItem, starts a new batch when the grid
 * matches. While speedUp is enabled, the output count includes the in-progress batch
 * (recipeCount), and every pickup path subtracts it. OnDisable writes state back to storage and
 * schedules a delayed notification for when all craftable batches finish.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;

public class CraftingOutputSlotSpeedUp : CraftingOutputSlot
{
	public PurchaseSpeedUp speedUp;
	public FurnaceItemStorage storage;
	public UITimedFill timedFill;
	public UICraftingSlotTimed timedSlot;
	
	/// <summary>
	/// Makes CalculateMaxCraftTime set displayFinalTime only the first time a positive batch count
	/// is found.
	/// </summary>
	private bool firstLoad = true;
	private DateTime startTime;
	private DateTime finalTime;
	/// <summary>
	/// Time at which every batch that the current ingredients and energy allow will be done. Set to
	/// the current game time when nothing can be crafted.
	/// </summary>
	private DateTime maxCraftTime;
	private DateTime displayFinalTime
	{
		get
		{
			return speedUp.displayTime.finalTime;
		}
		set
		{
			speedUp.displayTime.finalTime = value;
		}
	}
	
	/// <summary>
	/// Number of batches the grid can still produce. It is limited by burn time and by each
	/// non-Energy ingredient.
	/// </summary>
	private int maxCraftAmount;
	private Recipe currentRecipe;
	/// <summary>
	/// Items produced per batch; this many items of available are held back while a batch is
	/// running.
	/// </summary>
	private int recipeCount;
	/// <summary>
	/// Output stack shown in the slot; while crafting, it includes the unfinished batch.
	/// </summary>
	private InvGameItem available;
	/// <summary>
	/// False when only the reserved batch remains, which blocks every pickup handler.
	/// </summary>
	private bool canPickUp = false;
	/// <summary>
	/// While false, getRecipe returns the raw match without starting, stopping or recounting
	/// batches.
	/// </summary>
	private bool didInit = false;
	
	/// <summary>
	/// Number of upcoming crafts that run at half length under the time buff; noSpeedCount counts
	/// full-length crafts.
	/// </summary>
	public int speedCount = 0;
	private int noSpeedCount = 0;
	private bool speedUpExist
	{
		get
		{
			return speedUp.displayTime.speedUp;
		}
		set
		{
			speedUp.displayTime.speedUp = value;
		}
	}
	
	/// <summary>
	/// Shared by all instances, so it must point at the open station before InitData or any
	/// notification call.
	/// </summary>
	public static Syravia.MathLib.Vector3i location;
	
	/// <summary>
	/// Static and bound by InitData to the furnace or cauldron variants; if the instance is
	/// neither, the previous binding stays.
	/// </summary>
	private static Action<Vector3i, Notify.DelayedMessage> AddLocation;
	private static Action<Vector3i> 		 RemoveLocation;
	private static Action 	 				 AddCraftTime;
	private static Action 	 				 RemoveCraftTime;
	
	/// <summary>
	/// Removes one from the count of the last loot entry when the slot has a timed fuel slot. Then,
	/// if output exists, it stores a copy without the reserved batch plus the start time, so
	/// storage holds only finished items.
	/// </summary>
	public void CalculateDrop()
	{
		OnEnable();
		if(timedSlot != null)
		{
			LootItem lootItem = new LootItem();
			if(storage.lootList.Count-1 >= 0)
			{
				LootItem targetItem = storage.lootList[storage.lootList.Count-1];
				lootItem.name = targetItem.name;
				lootItem.data = targetItem.data;
				lootItem.count = targetItem.count-1;
				storage.lootList[storage.lootList.Count-1] = lootItem;
				storage.Save();
			}
		}
		
		if(available != null)
		{
			CalculateMaxCraftTime();
			if(currentRecipe != null)
			{
				double singleCraftTime = currentRecipe.RequireMinutes;
				displayFinalTime = startTime.AddMinutes(maxCraftAmount * singleCraftTime);
			}

			RemoveCraftTime();
			
			InvGameItem newItem = InvDatabase.CreateItem(available);
			// Strips the unfinished batch so it is not saved as finished output.
			if(speedUp.enabled)
				newItem.count -= recipeCount;
			storage.output = newItem;
			storage.start = startTime;
		}
	}
	
	/// <summary>
	/// Reloads persisted state, optionally refreshes the buff counts in storage, then reschedules
	/// the finish notification.
	/// </summary>
	public void CalculateNotification(bool updateSpeedCount = false)
	{
		InitData();
		if(updateSpeedCount)
		{
			CalculateSpeedCount();
			storage.speedCount = speedCount;
			storage.noSpeedCount = noSpeedCount;
		}
		
		if(available != null)
		{
			PostNotification();
		}
	}
	
	private void CalculateSpeedCount()
	{
		if(currentRecipe != null)
		{
			double buffDurationLeft = 0;
			double buffTimeLeft = 0;
			buffTimeLeft = PlayerBuff.Instance.GetDBLTimeBuffLeftSeconds(startTime, out buffDurationLeft);
			// Remaining buff minutes divided by half the craft time; for example, 30 minutes left
			// on a 5 minute recipe gives 12 half-speed crafts.
			speedCount = (int)(buffTimeLeft/60/currentRecipe.RequireMinutes*2);
			noSpeedCount = (int)(buffDurationLeft/60/currentRecipe.RequireMinutes);
			// Crafts run at half time only when no full-length crafts are pending and at least one
			// sped-up craft remains.
			speedUpExist = noSpeedCount == 0 && speedCount > 0;
		}
	}
	
	/// <summary>
	/// Loads storage for the location, binds the static delegates, and resets maxCraftTime to now
	/// and maxCraftAmount to 0 before any calculation.
	/// </summary>
	private void InitData()
	{
		storage.LoadData(location);
		Notify.location = location;

		if(this == MasterDatabase.instance.furnaceOutput)
		{
			AddLocation     = MasterDatabase.instance.AddFurnace;
			RemoveLocation  = MasterDatabase.instance.RemoveFurnace;
			AddCraftTime    = AddCraftTimeFurnace;
			RemoveCraftTime = RemoveCraftTimeFurnace;
		}
		else if(this == MasterDatabase.instance.cauldronOutput)
		{
			AddLocation     = MasterDatabase.instance.AddCauldron;
			RemoveLocation  = MasterDatabase.instance.RemoveCauldron;
			AddCraftTime    = AddCraftTimeCauldron;
			RemoveCraftTime = RemoveCraftTimeCauldron;
		}
		
		maxCraftTime = LDTimeManager._instance.getDateTime();
		maxCraftAmount = 0;
		
		available        = storage.output;
		startTime        = storage.start;
		speedCount       = storage.speedCount;
		noSpeedCount     = storage.noSpeedCount;
		speedUpExist     = noSpeedCount == 0 && speedCount > 0;
		currentRecipe    = base.getRecipe() as Recipe;
		
		// Recomputes the buff counts over the stored ones, then derives the end of the single
		// running batch from the stored start.
		if(available != null && currentRecipe != null)
		{
			CalculateSpeedCount();
			double originalSingleCraftTime = currentRecipe.RequireMinutes;
			double singleCraftTime         = originalSingleCraftTime;
			if(noSpeedCount == 0 && speedCount > 0)
				singleCraftTime = originalSingleCraftTime / 2;
			
			finalTime = storage.start.AddMinutes(singleCraftTime);
			timedFill.finalTime = finalTime;
		}
	}
	
	/// <summary>
	/// didInit stays false during setup so the getRecipe override does not start or cancel batches
	/// halfway through loading.
	/// </summary>
	public void OnEnable()
	{
		didInit = false;
		InitData();
			
		// The stored output only resumes crafting when it is the same item the grid's recipe
		// produces.
		if(currentRecipe != null && available != null &&
			currentRecipe.result.baseItemID == available.baseItemID)
		{
			recipeCount = currentRecipe.result.count;
			double originalSingleCraftTime = currentRecipe.RequireMinutes;
			
			double singleCraftTime = originalSingleCraftTime;
			if(noSpeedCount == 0 && speedCount > 0)
				singleCraftTime = originalSingleCraftTime / 2;
			
			finalTime        = storage.start.AddMinutes(singleCraftTime);
			
			timedFill.startTime = startTime;
			timedFill.finalTime = finalTime;
			
			CalculateMaxCraftTime();
			
			// The running batch already ended while the slot was closed, so OnComplete catches up
			// on every elapsed batch.
			if(finalTime < LDTimeManager._instance.getDateTime())
			{
				if(!speedUp.enabled)
				{
					speedUp.enabled   = true;
				}
				OnComplete();
			}
			else
			{
				if(!speedUp.enabled)
				{
					speedUp.enabled   = true;
				}
				
				if(!timedFill.enabled)
				{
					timedFill.enabled = true;
				}
			}
		}
		
		speedUp.OnPurchase += OnPurchase;
		timedFill.OnComplete += OnComplete;
		// Pickup is allowed when more than the reserved batch is present or no batch is running.
		if(available!=null)
			if(available.count > recipeCount || !speedUp.enabled)
				canPickUp = true;
		didInit = true;
		UpdateItem();
		// Clears this location's pending notification while the slot is open; OnDisable posts a
		// fresh one.
		RemoveCraftTime();
	}
	
	/// <summary>
	/// Persists output, start and buff counts, then schedules the finish notification for the
	/// remaining batches.
	/// </summary>
	void OnDisable()
	{
		canPickUp = false;
		speedUp.OnPurchase -= OnPurchase;
		timedFill.OnComplete -= OnComplete;
		
		storage.output = available;
		storage.start = startTime;
		
		storage.speedCount = speedCount;
		storage.noSpeedCount = noSpeedCount;
		
		if(available != null)
		{
			PostNotification();
		}
	}
	
	/// <summary>
	/// Builds a recipe from the current grid and counts how many batches fit. It then totals their
	/// time from startTime, with full-length crafts first and then half-speed ones.
	/// </summary>
	private void CalculateMaxCraftTime()
	{
		InvGameItem[,] ingredients = GetItemArray();
		ConvertToEnergy(ingredients);
		
		Recipe originalRecipe   = new Recipe(ingredients);
		IRecipe maximalRecipe   = recipeManager.search(originalRecipe);
		
		if(maximalRecipe != null)
		{
			if(timedSlot != null)
			{
				double burnDuration = timedSlot.TotalBurnTime;
				if(burnDuration > 0)
				{
					Recipe rcp = maximalRecipe as Recipe;
					// Example: 30 burn minutes on a 5 minute recipe allow 6 batches. If one
					// ingredient has 7 in stock and needs 2 per batch, the count drops to 3.
					maxCraftAmount = (int)(burnDuration / rcp.RequireMinutes);
					if(maxCraftAmount > 0)
						for (int i = 0; i < rcp.ingredients.GetLength(0); i++)
						{
							for (int j = 0; j < rcp.ingredients.GetLength(1); j++)
							{
								InvGameItem currStock  = originalRecipe.ingredients[i,j];
								InvGameItem currRecipe = rcp.ingredients[i,j];
								// Empty cells and the Energy entry are skipped; energy is already
								// limited by the burn duration.
								if(currRecipe==null || currRecipe.name=="Energy")
									continue;
								int total = currStock.count / currRecipe.count;
								maxCraftAmount = Mathf.Min(maxCraftAmount, total);
							}
						}
				}
			}
			else
				maxCraftAmount = maximalRecipe.MaxCraft(originalRecipe);
				
			double originalSingleCraftTime = ((maximalRecipe as Recipe).RequireMinutes);
			int batch = maxCraftAmount - noSpeedCount;
			// Example: T = 6, maxCraftAmount = 10, noSpeedCount = 0 and speedCount = 4 give (10 −
			// 2) × 6 = 48 minutes, which is four 3 minute crafts plus six 6 minute crafts. With
			// speedCount ≥ 10, it would be 10 × 3 = 30 minutes.
			double totalCraftTime = noSpeedCount*originalSingleCraftTime + (speedCount >= batch ? batch*originalSingleCraftTime/2 : (batch - speedCount/2.0)*originalSingleCraftTime);
			
			if(maxCraftAmount > 0)
			{
				maxCraftTime = startTime.AddMinutes(totalCraftTime);
			}
			else
			{
				maxCraftTime = LDTimeManager._instance.getDateTime();
			}
			
			if(firstLoad && maxCraftAmount > 0)
			{
				displayFinalTime = startTime.AddMinutes(maxCraftAmount * originalSingleCraftTime);
				firstLoad = false;
			}
			
		}
		else // prevent weird time
		{
			maxCraftTime = LDTimeManager._instance.getDateTime();
		}
	}
	
	/// <summary>
	/// Replaces this location's notification. A new one is scheduled only when the finish time is
	/// later than both the game clock and the system clock.
	/// </summary>
	private void PostNotification()
	{
		RemoveCraftTime();
		RemoveLocation(location);
		CalculateMaxCraftTime();
		
		if(maxCraftTime > LDTimeManager._instance.getDateTime() && maxCraftTime > DateTime.Now)
		{
			// The message shows the total item count (batches × recipeCount) and the translated
			// item name, tinted green.
			Notify.DelayedMessage message = Notify.DelayedNotification(maxCraftTime, "成功合成...\n" + (maxCraftAmount*recipeCount) + "x " + T.ItemNames(available.name), Color.green, 5);
			
			AddLocation(location, message);
			AddCraftTime();
		}
		else
		{
			RemoveLocation(location);
		}
	}
	
	/// <summary>
	/// Returns the latest time key in Notify.message among the given messages, or DateTime.MinValue
	/// if none of them is found there.
	/// </summary>
	private DateTime FindFinalTime(Dictionary<Vector3i, Notify.DelayedMessage>.ValueCollection messages)
	{
		DateTime maxDateTime = DateTime.MinValue;
		
		foreach (Notify.DelayedMessage message in messages)
		{
			int index = Notify.message.IndexOfValue(message);
			if(index >= 0 && index < Notify.message.Count)
			{
				var tempMessage = Notify.message.ElementAt(Notify.message.IndexOfValue(message));
				if(tempMessage.Key > maxDateTime)	
				{
					maxDateTime = tempMessage.Key;
				}
			}
		}
		
		return maxDateTime;
	}
	
	private void AddCraftTimeFurnace()
	{
		DateTime maxDateTime = FindFinalTime(MasterDatabase.furnaceLocation.Values);
		
		// Stored as DateTime.ToString() text, so the format follows the current culture.
		PlayerPrefs.SetString(WorldManager.loadedWorldName + "Furnace", maxDateTime.ToString());
	}
	
	/// <summary>
	/// Cancels this location's notification, then rewrites the per-world key with the latest
	/// remaining finish time, or deletes it when no furnace is pending.
	/// </summary>
	private void RemoveCraftTimeFurnace()
	{
		Notify.DelayedMessage message;
		
		if(MasterDatabase.furnaceLocation.TryGetValue(location, out message))
		{
			Notify.RemoveDelayedNotification(message);
			MasterDatabase.furnaceLocation.Remove(location);
		}
		
		if(MasterDatabase.furnaceLocation.Count > 0)
		{
			DateTime maxDateTime = FindFinalTime(MasterDatabase.furnaceLocation.Values);
		
			PlayerPrefs.SetString(WorldManager.loadedWorldName + "Furnace", maxDateTime.ToString());
		}
		else
		{
			PlayerPrefs.DeleteKey(WorldManager.loadedWorldName + "Furnace");
		}
	}
	
	private void AddCraftTimeCauldron()
	{
		DateTime maxDateTime = FindFinalTime(MasterDatabase.cauldronLocation.Values);
		
		PlayerPrefs.SetString(WorldManager.loadedWorldName + "Cauldron", maxDateTime.ToString());
	}
	
	/// <summary>
	/// Same as the furnace version, but it uses the cauldron registry and the per-world Cauldron
	/// key.
	/// </summary>
	private void RemoveCraftTimeCauldron()
	{
		Notify.DelayedMessage message;
		if(MasterDatabase.cauldronLocation.TryGetValue(location, out message))
		{
			Notify.RemoveDelayedNotification(message);
			MasterDatabase.cauldronLocation.Remove(location);
		}
		
		if(MasterDatabase.cauldronLocation.Count > 0)
		{
			DateTime maxDateTime = FindFinalTime(MasterDatabase.cauldronLocation.Values);
		
			PlayerPrefs.SetString(WorldManager.loadedWorldName + "Cauldron", maxDateTime.ToString());
		}
		else
		{
			PlayerPrefs.DeleteKey(WorldManager.loadedWorldName + "Cauldron");
		}
	}
	
	#region override
	public override InvGameItem observedItem { get { return available; } }

	public  override void UpdateItem()
	{
		getRecipe();
		base.UpdateItem();
	}
	
	/// <summary>
	/// Besides returning the match, this starts a batch when the grid matches and the slot is idle.
	/// It drops the reserved batch when the grid stops matching or nothing more can be crafted.
	/// </summary>
	public override IRecipe getRecipe()
	{
		currentRecipe = base.getRecipe() as Recipe;
		if(currentRecipe != null)
			(recipeManager as RecipeExperimentManager).recipeVariant.TryGetValue(currentRecipe, out speedUp.variant);
		
		if(!didInit) return currentRecipe;
		
		if(currentRecipe != null)
		{
			CalculateMaxCraftTime();
			double singleCraftTime = currentRecipe.RequireMinutes;
			displayFinalTime = startTime.AddMinutes(maxCraftAmount * singleCraftTime);
			// A match that cannot make even one batch is treated as no recipe.
			if(maxCraftAmount <= 0)
				currentRecipe = null;
		}
		
		if(currentRecipe != null)
		{
			if(available != null)
			{
				// Same item and no batch running: reserve a new batch in the count, then fall
				// through to start it.
				if(currentRecipe.result.baseItemID == available.baseItemID)
				{
					if(speedUp.enabled) 
					{
						return currentRecipe;
					} else
						available.count += recipeCount;
				}
				else
				{
					// A different item is running, so its reserved batch is removed and crafting
					// stops. UpdateItem then re-enters this method with the timers off.
					if(speedUp.enabled)
					{
						available.count -= recipeCount;
						if(available.count == 0)
							available = null;
						speedUp.enabled = false;
						timedFill.enabled = false;
						RemoveLocation(location);
						UpdateItem();
						return currentRecipe;
					}
					// Output holds a different idle item, so no batch starts until it is emptied.
					return currentRecipe;
				}
			}
			else
				available = currentRecipe.result;

			// Starts a new batch now: it sets the cost rate and the half or full craft time, and
			// arms the fill timer.
			if(!speedUp.enabled)
			{
				recipeCount = currentRecipe.result.count;
				speedUp.costPerMinute = currentRecipe.cost;
				DateTime now = LDTimeManager._instance.getDateTime();
				startTime = now;
				
				CalculateSpeedCount();
				double originalSingleCraftTime = currentRecipe.RequireMinutes;
				displayFinalTime = startTime.AddMinutes(maxCraftAmount * originalSingleCraftTime);
				
				double singleCraftTime = originalSingleCraftTime;
				if(noSpeedCount == 0 && speedCount > 0)
					singleCraftTime = originalSingleCraftTime / 2;
				finalTime        = now.AddMinutes(singleCraftTime);

				speedUpExist     = noSpeedCount == 0 && speedCount > 0;
				
				timedFill.startTime = startTime;
				timedFill.finalTime = finalTime;
				
				speedUp.enabled = true;
				timedFill.enabled = true;
			}
		}
		else
		{
			// When only the reserved batch is left (canPickUp false), the whole stack is cleared;
			// otherwise just the reserved batch is removed.
			if(speedUp.enabled && available != null)
			{
				if (!canPickUp)
				{
					available = null;
				}
				else
				{
					available.count -= recipeCount;
				}
			}
			speedUp.enabled = false;
			timedFill.enabled = false;
		}
		return currentRecipe;
	}
	
	/// <summary>
	/// Splits off half of the finished items and leaves the reserved batch in place; for example, 7
	/// free items drag 3, and 1 drags 1.
	/// </summary>
	public override void DragHalf()
	{
		InvGameItem moveItem = InvDatabase.CreateItem(available);
		int drag = available.count;
		if(speedUp.enabled)
			drag -= recipeCount;
		if(drag > 1)
		{
			drag >>= 1; // taking half
		}
		moveItem.count = drag;
		
		longHoldEnabled = false;
		UIItemSlot.mDraggedItem = moveItem;
		UIItemSlot.dragOrigin = this;
		UIItemSlot.dragTouch = UICamera.currentTouch;
		
		NGUITools.PlaySound(grabSound);
		UpdateCursor();
				
		available.count -= drag;
		if(available.count == 0)
			available = null; 
		// Once only the reserved batch is left, further pickups are blocked.
		if(available != null && available.count <= recipeCount && speedUp.enabled)
			canPickUp = false;
		
		UpdateItem();
	}
	
	public override void DragOne()
	{
		if(!canPickUp) return;
		
		longHoldEnabled = false;
		UIItemSlot.mDraggedItem = InvDatabase.CreateItem (available.baseItem,available.data,1);
		UIItemSlot.dragOrigin = this;
		UIItemSlot.dragTouch = UICamera.currentTouch;
		
		NGUITools.PlaySound(grabSound);
		UpdateCursor();
		
		available.count --;
		if (available.count == 0)
			available = null;
		if(available != null){
			if(available.count <= recipeCount && speedUp.enabled)
				canPickUp = false;
		}
		UpdateItem();
	}
	
	/// <summary>
	/// Takes every finished item onto the cursor, leaving the reserved batch, and then blocks
	/// further pickups.
	/// </summary>
	public override void GrabAll()
	{
		if(!canPickUp) return;
		
		NGUITools.PlaySound(placeSound);
		
		if(UIItemSlot.mDraggedItem != null) return;
		
		int drag = available.count;
		if(speedUp.enabled)
			drag -= recipeCount;

		longHoldEnabled = false;
		UIItemSlot.mDraggedItem = InvDatabase.CreateItem (available.baseItem,available.data,drag);
		UIItemSlot.dragOrigin = this;
		UIItemSlot.dragTouch = UICamera.currentTouch;
		
		NGUITools.PlaySound(grabSound);
		UpdateCursor();
		
		available.count -= drag;
		if (available.count == 0)
			available = null; 
	
		canPickUp = false;
		UpdateItem();
	}
	
	/// <summary>
	/// On press with an empty cursor, it arms the LongHold coroutine; on release it resets the drag
	/// distance and the touch.
	/// </summary>
	public override void OnPress(bool pressed)
	{
		if (!canPickUp) return;
		if(!pressed) totalDrag = 0; 
		if(ControllerCheck.hasController)
		{
			UICustomCursor.SetPosition(gameObject);
		}
		if (pressed && UIItemSlot.mDraggedItem == null && available!=null)
		{
			UIItemSlot.dragTouch = UICamera.currentTouch;
			UIItemSlot.dragOrigin = this;
			StartCoroutine("LongHold");
		}
		else
			StopCoroutine("LongHold");
		if (!pressed && UIItemSlot.dragTouch == UICamera.currentTouch) UIItemSlot.dragTouch = null;
	}
	
	public override void OnClick()
	{
		if (!canPickUp) return;
		if(UIItemSlot.mDraggedItem != null){
			return;
		}
		//KEY_BOARD filter
		if(UICamera.currentTouchID == -105){
			OnLeftClick();
			return;
		}
		//KEY_BOARD tab use full stack
		if(UICamera.currentTouchID == -104 || UICamera.currentTouchID == -106 || UICamera.currentTouchID == -2){
			GrabAll();
			return;
		}
		
		//KEY_BOARD caps lock use half stack
		if(UICamera.currentTouchID == -103 || UICamera.currentTouchID == -3){
			DragHalf();
			return;
		}	
		
		if(UICamera.currentTouchID == -101)
		{
			DragOne();
			return;
		}
		
		if(UICamera.currentTouchID == -102)
			return;
		
		// With no special touch ID, Shift takes half, Control takes all, and a plain click
		// collects into the inventory.
		if(Input.GetKey(KeyCode.LeftShift)){
			DragHalf();
			return;
		}
		if(Input.GetKey(KeyCode.LeftControl)){
			GrabAll();
			return;
		}
		
		OnLeftClick();
	}
	
	/// <summary>
	/// Moves all finished items into the inventory, but only if the collector accepts the whole
	/// amount; otherwise nothing changes.
	/// </summary>
	public override void OnLeftClick()
	{
		if(available != null)
		{
			int totalCollect = available.count;
			if(speedUp.enabled)
				totalCollect -= recipeCount;
			if(inventoryCollector.CanCollect(available.name, available.data, totalCollect))
			{
				inventoryCollector.Collect(available.name, available.data, totalCollect);
				available.count -= totalCollect;
				
				if (available.count == 0)
					available = null; 
				
				canPickUp = false;
				UpdateItem();
			}
		}
	}
	
	public override void OnDrag(Vector2 delta)
	{
		print ("override ondrag");
		if (canPickUp)
        {
			totalDrag += delta.sqrMagnitude;
			// The threshold applies to the summed squared movement, so it is about 14 units of
			// straight travel.
			if(totalDrag < 200) return;		//has to be dragged "a bit" to trigger, to avoid accidental drag while double-clicking
			
			if(UIItemSlot.mDraggedItem != null) return;
			
	        int drag = available.count;
			if(speedUp.enabled)
				drag -= recipeCount;
 
	        if (drag <= 0) return;

			// Drags at most a full stack size, never the reserved batch.
			drag = Mathf.Min(drag, available.topStack);

			longHoldEnabled = false;
			UIItemSlot.mDraggedItem = InvDatabase.CreateItem (available.baseItem,available.data,drag);
			UIItemSlot.dragOrigin = this;
			UIItemSlot.dragTouch = UICamera.currentTouch;
			
			NGUITools.PlaySound(grabSound);
			UpdateCursor();
			
			available.count -= drag;
			if (available.count == 0)
				available = null; 
			
			if(available != null && available.count <= recipeCount && speedUp.enabled)
				canPickUp = false;
			
			UpdateItem();
		}
	}
	
	/// <summary>
	/// Credits every batch whose end time has passed, as long as the grid keeps matching the same
	/// result. Each next batch starts at the previous batch's end, not at the current time, so time
	/// spent closed is counted.
	/// </summary>
	private void OnComplete()
	{
		if(available != null && maxCraftAmount > 0)
		{
			IRecipe tempRecipe = base.getRecipe();
			if(tempRecipe != null && tempRecipe.result.baseItemID == currentRecipe.result.baseItemID)
			{
				// Example: a batch starts at minute 0 with a 5 minute recipe, and the slot opens
				// at minute 12. The batches ending at 5 and 10 are credited, and the next one runs
				// from 10 to 15.
				while(tempRecipe != null && finalTime < LDTimeManager._instance.getDateTime())
				{
					canPickUp = true;
					TimeSpan currentSpan = finalTime.Subtract(startTime);
					double currentCraftMinutes = (tempRecipe as Recipe).RequireMinutes;
					// The finished craft's length decides which buff counter it uses; the
					// comparison needs the minutes to match exactly.
					if(speedCount > 0 && currentSpan.TotalMinutes == currentCraftMinutes/2)
					{
						speedCount--;
					}
					else if(noSpeedCount > 0 && currentSpan.TotalMinutes == currentCraftMinutes)
					{
						noSpeedCount--;
					}
					
					speedUpExist = noSpeedCount == 0 && speedCount > 0;
					Craft(1);
					// During OnEnable's catch-up, maxCraftAmount is left unchanged.
					if(didInit)
						maxCraftAmount--;
					available.count += recipeCount;
					tempRecipe = base.getRecipe();
					if(tempRecipe != null)
					{
						Recipe newRecipe = tempRecipe as Recipe;
						speedUp.costPerMinute = newRecipe.cost;
						startTime = finalTime;
						
						double originalSingleCraftTime = newRecipe.RequireMinutes;
						double singleCraftTime = originalSingleCraftTime;
						if(noSpeedCount == 0 && speedCount > 0)
							singleCraftTime = newRecipe.RequireMinutes / 2;
						
						finalTime = startTime.AddMinutes(singleCraftTime);
						
						timedFill.startTime = startTime;
						timedFill.finalTime = finalTime;
					}
					else
					{
						// No further batch fits, so the reserved count added above is removed and
						// crafting stops.
						available.count -= recipeCount;
						speedUp.enabled = false;
						timedFill.enabled = false;
						RemoveLocation(location);
					}
				}
				UpdateItem();
			}
		}
	}
	
	/// <summary>
	/// Completes all remaining batches at once by consuming their ingredients and energy. When no
	/// further batch fits, the following getRecipe pass drops the reserved batch.
	/// </summary>
	private void OnPurchase()
	{
		RemoveCraftTime();
		
		timedFill.enabled = false;
		// This local hides the field and holds the total items for all remaining batches.
		int recipeCount = this.recipeCount * maxCraftAmount;
		canPickUp= true;
		Craft(maxCraftAmount);
		available.count += recipeCount;
		maxCraftAmount = 0;
		UpdateItem();
	}

	/// <summary>
	/// Consumes ingredients for count batches of the grid's current recipe, along with count ×
	/// RequireMinutes of fuel. It returns the existing output stack rather than a new item.
	/// </summary>
	protected override InvGameItem Craft(int count)
	{
		InvGameItem[,] ingridients = GetItemArray();
		ConvertToEnergy(ingridients);
		
		Recipe recipe = new Recipe(ingridients);
		IRecipe rs = recipeManager.search(recipe);
		
		if(rs == null)
			return null;
		
		if(timedSlot != null)
			timedSlot.ConsumeEnergy(count * (rs as Recipe).RequireMinutes);
		
		rs.Consume(recipe,count);
		
		return available;
	}
	#endregion
}
