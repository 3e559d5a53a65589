/*
 * Selects a voxel block along a view ray, times how long the player keeps digging at it, and
 * removes it once that time passes a per-block duration. Firing waits out selectorTimer, then
 * HitBlocks picks the first diggable block within reach and computes breakrate. BreakBlock turns
 * the elapsed time into a percentage and calls DestroyBlock once that percentage passes 1. Looking
 * and Releasing clear progress through UnbreakBlock. The renderer's enabled flag doubles as the
 * record that a block is selected, and selected, breakstart, breaking and breakrate are shared
 * between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.MathLib;

/// <summary>
/// The component's own renderer draws the selector cube and its audio source holds the dig clip, so
/// both are expected on this GameObject.
/// </summary>
public class Digger : MonoBehaviour
{
    public const int DoorLayer = 29;
    
    /// <summary>
    /// Chooses which of a block type's strength values HitBlocks and Pressed use when computing
    /// breakrate.
    /// </summary>
    public enum DiggerType
    {
        Pickaxe = 0,
        Axe = 1,
        Shovel = 2,
        Hammer = 3
    }    
    
    public DiggerType diggerType;
    
    /// <summary>
    /// Multiplier on breakrate; because breakrate is a duration, larger values lengthen the dig.
    /// </summary>
    public float diggerPower = 1;
    /// <summary>
    /// Maximum distance in blocks from the ray origin to a block centre, or from the player in
    /// third-person view; it is compared as a square against squared distances. Creative mode
    /// raises it to 20.
    /// </summary>
    public int reach = 10;
    /// <summary>
    /// Despite the name this is a duration in seconds: BreakBlock divides elapsed time by it, so
    /// larger values mean slower digging. HitBlocks and Pressed overwrite it for each newly
    /// selected block.
    /// </summary>
    public float breakrate = 0.5f;
    public AudioClip[] digSounds;

    public TerrainLoader terrain;
    /// <summary>
    /// When true, each destroyed block calls inventoryCollector.Consume.
    /// </summary>
    public bool canConsume = false;

    public Material selectorMaterial;
    
    /// <summary>
    /// Marks that breakstart holds the Time.time at which digging on the current selection began;
    /// clearing it makes the next BreakBlock restart the timer.
    /// </summary>
    protected bool breaking = false;
    private double breakstart = 0;
    
    /// <summary>
    /// Block coordinates of the current selection; meaningful only while renderer.enabled is true.
    /// </summary>
    protected Vector3i selected { get; set; }

    /// <summary>
    /// Set once the current dig has destroyed its block, so a percentage that stays above 1 cannot
    /// destroy it again; cleared whenever progress drops below 1.
    /// </summary>
    bool broken = false;

    public GameObject handTool;
    

    public static event Action<Block, Vector3i> OnDestroyBlock;

    public GameObject particleEffect;
    public GameObject particle2D;

    IWorld world;

    /// <summary>
    /// hot forces a 2D particle burst on the first dig frame, and timed accumulates seconds since
    /// the last burst so another one spawns after more than 1 second.
    /// </summary>
    bool hot = true;
    float timed = 0f;

    /// <summary>
    /// Break progress from 0 upward, passed to the indicator; values above 1 mean the block is due
    /// to be destroyed.
    /// </summary>
    public float percentage;

    public InventoryCollector inventoryCollector;
	/// <summary>
	/// Lets Looking trace the ray and show the selector without digging.
	/// </summary>
	public bool highlight = false;
	public Cooldown indicator;
	public string iconName;
	public float activateTime = 0.3f;
	/// <summary>
	/// Counts down from activateTime while firing; tracing and digging start only once it reaches
	/// 0.
	/// </summary>
	private float selectorTimer = 0.3f;
	
	private CharacterAttributeList attributes;


    /// <summary>
    /// Shared by every Digger; OnEnable fills any that are still null from MasterDatabase.
    /// dropChance is not filled here and is skipped while null.
    /// </summary>
    public static CraftingOutputSlotSpeedUp furnaceOutput;
    public static CraftingOutputSlotSpeedUp cauldronOutput;
	public static RepairSlot anvilOutput;
    public static ItemDropLoot dropChance;

	/// <summary>
	/// Caches the world for Pressed and the delayed water check; BreakBlock refreshes it from
	/// terrain before destroying a block.
	/// </summary>
	void Start() {
        world = terrain.world;
	}

	void OnEnable() {
        if (furnaceOutput == null)
        {
            furnaceOutput = MasterDatabase.instance.furnaceOutput;
        }

        if (cauldronOutput == null)
        {
            cauldronOutput = MasterDatabase.instance.cauldronOutput;
        }

		 if (anvilOutput == null)
        {
            anvilOutput = MasterDatabase.instance.anvilOutput;
        }

        // Creative mode widens reach on every enable; BreakBlock repeats this and also shortens
        // breakrate.
        if (TerrainLoader.Mode == WorldMode.Creative)
        {
            reach = 20;
        }

		// Looked up by tag on each enable; HitBlocks and Pressed read the DigSpeed attribute from
		// it when computing breakrate.
		attributes = GameObject.FindWithTag("Attributes").GetComponent<CharacterAttributeList>();
		
		if (handTool != null) {
			handTool.SetActiveRecursively(true);
			handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
			// Two seconds later the hand tool and its children receive this GameObject through
			// AssignDigger.
			StartCoroutine(AssignDigger());
		}

		// Each enable starts with no progress and a hidden selector.
		UnbreakBlock();
		renderer.enabled = false;
	}
	
	IEnumerator AssignDigger() {
		yield return new WaitForSeconds(2);
		handTool.BroadcastMessage("AssignDigger", this.gameObject, SendMessageOptions.DontRequireReceiver);
	}

	void OnDisable() {
		if (handTool != null)
			handTool.BroadcastMessage("Disable", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Progress is clamped to 0..1 and written to all four channels of the selector material's
	/// _BreakLevel colour; for example, 1.4 becomes (1,1,1,1).
	/// </summary>
	protected void SetBreakLevel(float percent) {
		percent = Mathf.Clamp(percent, 0, 1);
		selectorMaterial.SetColor("_BreakLevel", new Color(percent, percent, percent, percent));
	}

	/// <summary>
	/// Drops each chest stack with a positive count at the block, then deletes the chest record so
	/// its contents cannot drop a second time.
	/// </summary>
	protected void DropLootFromSafe(Vector3i currentBlock) {
		List<LootItem> list = terrain.world.GetChestContent(currentBlock);
		foreach (LootItem lootItem in list) {
			if (lootItem.count > 0) {
				inventoryCollector.DropLoot(currentBlock, lootItem.name, lootItem.data, lootItem.count, true);
			}
		}
		
		terrain.world.DeleteChest(currentBlock);
	}

    /// <summary>
    /// Craft-table data is expected to be a List&lt;LootItem&gt;. If the stored data is missing or
    /// of another type, nothing drops and the data is left in place.
    /// </summary>
    void DropLootFromCraftTable(Vector3i currentBlock)
    {
        List<LootItem> lootList = terrain.world.GetData(currentBlock) as List<LootItem>;

        if (lootList == null)
            return;

        DropLootItems(currentBlock, lootList);
        terrain.world.DeleteData(currentBlock);
    }

    /// <summary>
    /// Furnace and cauldron data hold an input list plus a single output stack, and both are
    /// dropped before the data is deleted. The method returns without deleting anything when the
    /// data is not FurnaceData.
    /// </summary>
    void DropLootFromTimed(Vector3i currentBlock)
    {
        FurnaceItemStorage.FurnaceData storageData = terrain.world.GetData(currentBlock) as FurnaceItemStorage.FurnaceData;

        if (storageData == null)
        {
            return;
        }

        DropLootItems(currentBlock, storageData.lootList);

        // Drop the output
        LootItem outputItem = storageData.output;
        if (outputItem.count > 0)
        {
            inventoryCollector.DropLoot(currentBlock, outputItem.name, outputItem.data, outputItem.count, true);
        }

        terrain.world.DeleteData(currentBlock);
    }

	/// <summary>
	/// Anvil data carries only a loot list; like the other helpers, the method returns without
	/// deleting anything when the cast fails.
	/// </summary>
	void DropLootFromRepair(Vector3i currentBlock)
    {
        RepairItemStorage.StorageData storageData = terrain.world.GetData(currentBlock) as RepairItemStorage.StorageData;

        if (storageData == null)
        {
            return;
        }

        DropLootItems(currentBlock, storageData.lootList);

        terrain.world.DeleteData(currentBlock);
    }

    /// <summary>
    /// Stacks with a count of 0 or less are skipped.
    /// </summary>
    void DropLootItems(Vector3i currentBlock, List<LootItem> lootItems)
    {
        // Drop the loot in storage
        foreach (LootItem lootItem in lootItems)
        {
            if (lootItem.count > 0)
            {
                inventoryCollector.DropLoot(currentBlock, lootItem.name, lootItem.data, lootItem.count, true);
            }
        }
    }

	/// <summary>
	/// Each DigSound kind maps to a fixed slot of digSounds, from Grass at 0 through Liquid at 9,
	/// so a non-empty array needs all ten entries. With None, the previous clip stays assigned and
	/// nothing plays.
	/// </summary>
	protected virtual void PlaySound(Block block) {

		if (digSounds.Length == 0) return;
		
		BlockType blocktype = block.type;

		if (blocktype.digSound == BlockType.DigSound.Grass)
			gameObject.audio.clip = digSounds[0];
		else if (blocktype.digSound == BlockType.DigSound.Dirt)
			gameObject.audio.clip = digSounds[1];
		else if (blocktype.digSound == BlockType.DigSound.Stone)
			gameObject.audio.clip = digSounds[2];
		else if (blocktype.digSound == BlockType.DigSound.Sand)
			gameObject.audio.clip = digSounds[3];
		else if (blocktype.digSound == BlockType.DigSound.Wood)
			gameObject.audio.clip = digSounds[4];
		else if (blocktype.digSound == BlockType.DigSound.Snow)
			gameObject.audio.clip = digSounds[5];
		else if (blocktype.digSound == BlockType.DigSound.Glass)
			gameObject.audio.clip = digSounds[6];
		else if (blocktype.digSound == BlockType.DigSound.Ice)
			gameObject.audio.clip = digSounds[7];
		else if (blocktype.digSound == BlockType.DigSound.Iron)
			gameObject.audio.clip = digSounds[8];
		else if (blocktype.digSound == BlockType.DigSound.Liquid)
			gameObject.audio.clip = digSounds[9];

		if (blocktype.digSound != BlockType.DigSound.None)
			NGUITools.PlaySound(gameObject.audio.clip);
	}

	/// <summary>
	/// Runs after BreakBlock has already replaced the block in the world, so block is the value
	/// read before replacement. Special block types clean up their extra state first. Then attached
	/// pieces are removed, the block's item and any random loot drop, quest and event listeners are
	/// notified, and the particle timers reset.
	/// </summary>
	protected virtual void DestroyBlock(IWorld world, Vector3i currentBlock, Block block) {
		BlockType type = block.type;
		
		if (type.model == 6 || type.model == 8) { // Make sure the player stops climbing
			StartCoroutine(StopClimb());
		}

		if (type.id == BlockTypes.Bed.id) {
			world.removeBed(currentBlock);
		}
		if (type.id == BlockTypes.Safebox.id) {
			DropLootFromSafe(currentBlock);

			// Removing safebox password when the safebox is removed
			Vector3 pos = new Vector3(currentBlock.X + 0.5f, currentBlock.Y + 0.5f, currentBlock.Z + 0.5f);
			// The key is "safebox" plus the block centre's Vector3 string; for example, block
			// (3,4,5) uses centre (3.5,4.5,5.5). The key matches only if the password was stored
			// under the same format.
			PlayerPrefs.DeleteKey("safebox" + pos.ToString());
		}
        if (type.id == BlockTypes.CraftTable.id || type.id == BlockTypes.ColoringBlock.id)
        {
            DropLootFromCraftTable(currentBlock);
        }
        if (type.id == BlockTypes.Furnace.id)
        {
            Dbg.DEBUG_MSG("DIGGER: Removing Furnace at " + currentBlock.ToString());
            // location is static and CalculateDrop takes no position, so location must be set
            // first. The stored data is dropped next and the registry entry is removed last; the
            // cauldron and anvil branches follow the same order.
            CraftingOutputSlotSpeedUp.location = currentBlock;
            furnaceOutput.CalculateDrop();               
            DropLootFromTimed(currentBlock);
            MasterDatabase.instance.RemoveFurnace(currentBlock);
        }
        if (type.id == BlockTypes.Cauldron.id)
        {
            Dbg.DEBUG_MSG("DIGGER: Removing Cauldron at " + currentBlock.ToString());
            CraftingOutputSlotSpeedUp.location = currentBlock;
            cauldronOutput.CalculateDrop();               
            DropLootFromTimed(currentBlock);
            MasterDatabase.instance.RemoveCauldron(currentBlock);
        }
		 if (type.id == BlockTypes.Anvil.id)
        {
            Dbg.DEBUG_MSG("DIGGER: Removing Anvil at " + currentBlock.ToString());
            // RepairSlot.location plays the same role for the anvil's CalculateDrop.
            RepairSlot.location = currentBlock;
            anvilOutput.CalculateDrop();               
            DropLootFromRepair(currentBlock);
            MasterDatabase.instance.RemoveAnvil(currentBlock);
        }

		// When block is destroyed the associated attached pieces should be destroyed as well - eg. fence / pipe
		Collider[] hitColliders = Physics.OverlapSphere(new Vector3(currentBlock.X + 0.5f, currentBlock.Y + 0.5f, currentBlock.Z + 0.5f), 0.5f);
		// The sphere of radius 0.5 at the block centre catches colliders in that cell. Fence
		// planks and pipes are destroyed through their parent, so the whole attached piece goes.
		foreach (Collider part in hitColliders) {
			if (part.CompareTag("FencePlank")) {
				Destroy(part.gameObject.transform.parent.gameObject);
			} 
			else if (part.CompareTag("Pipe")) {
				Destroy(part.gameObject.transform.parent.gameObject);
			}
		}

		// Drops use the block's minimum corner rather than its centre.
		Vector3 pos2 = new Vector3(currentBlock.X, currentBlock.Y, currentBlock.Z);

		// Getting the inventory item for the block
		InvBaseItem itemDrop = InvDatabase.FindByName(block.type.name);

		// Drop loot
		if (itemDrop != null) {
			// Only collectable items drop, as a single item carrying the block's data value.
			if (itemDrop.collectable) { // Can be collected
					inventoryCollector.DropLoot(pos2, itemDrop, block.data, 1, true);
			}
		}
		
		// Extra random loot is never rolled in creative mode.
		if (dropChance != null && TerrainLoader.Mode != WorldMode.Creative) {
			dropChance.AttemptDrop(pos2, Quaternion.identity);
		}
		
        if (itemDrop != null)
            HideQuestArrow(itemDrop.name);
		if (OnDestroyBlock != null)
			OnDestroyBlock(block, currentBlock);

		// Reset particle timers
		timed = 0f;
		hot = true;
	}

    /// <summary>
    /// Counts Stone digs during the "talk_sword" step for the lifetime of this component; nothing
    /// here resets it.
    /// </summary>
    private int StoneDigCount = 0;
    /// <summary>
    /// Hides the guide arrow once the player digs the item that a tutorial step asks for. Only the
    /// "Tutorial" and "Dragon Master" quests apply, and only when Hand_QuickSlots is set and the
    /// name is non-empty. Stone needs two digs, so the first Stone dug in that step leaves the
    /// arrow shown.
    /// </summary>
    private void HideQuestArrow(string _itmeName)
    {
        Quest q = Quest.curQuest;
        if (q == null)
            return;

        if (!(q.title.Equals("Tutorial") || q.title.Equals("Dragon Master")))
            return;

        if (!Inventory.Instance.Hand_QuickSlots)
            return;

        if (_itmeName.Length == 0)
            return;

        bool isShow = false;
        if (q.StepID.Equals("ask_bark"))
        {
            if (_itmeName.Equals("Bark"))
                isShow = true;
        }
        else if (q.StepID.Equals("get_coal1"))
        {
            if (_itmeName.Equals("Coal Ore"))
                isShow = true;
        }
        else if (q.StepID.Equals("talk_sword"))
        {
            if (_itmeName.Equals("Stone"))
            {
                StoneDigCount++;
                if(StoneDigCount >= 2)
                    isShow = true;
            }
               
        }
        else if (q.StepID.Equals("food"))
        {
            if (_itmeName.Equals("Apple"))
                isShow = true;
        }

        if (isShow)
        {
            LDEllaNo.Instance.showArrow(false);
        }
    }

	/// <summary>
	/// Tells the player to stop climbing 0.1 s after a block of model 6 or 8 is removed.
	/// </summary>
	IEnumerator StopClimb() {
		yield return new WaitForSeconds(0.1f);
		GameObject player = GameObject.FindWithTag("Player");
		player.SendMessage("StopClimbing", SendMessageOptions.DontRequireReceiver);
	}
	

	/// <summary>
	/// Supplies the block written into the dug cell; the base version always returns an empty None
	/// block, and subclasses may return something else.
	/// </summary>
	protected virtual Block GetReplacementBlock(Block block) {
		return new Block(BlockTypes.None);
	}
	
	/// <summary>
	/// Called from Firing while the selector is visible. Progress is the time elapsed since
	/// breakstart divided by breakrate; with breakrate 2 and 0.5 s elapsed, percentage is 0.25 and
	/// the selector shows a quarter-strength break level.
	/// </summary>
	protected void BreakBlock() {
		float time = Time.time;
		if (!breaking) {
			breakstart = time;
			breaking = true;
		}

		// breaktime is read before the creative override below, so the override affects only later
		// frames.
		double breaktime = breakrate;
		
		if (TerrainLoader.Mode == WorldMode.Creative) {
			breakrate = 0.25f;
			reach = 20;
		}
		
		percentage = (float) ((time-breakstart) / breaktime);
		
		SetBreakLevel(percentage);
		if (percentage < 1) {
			broken = false;
		}

		// Let's pick the info out of the block

		Vector3i current = selected;

		Block currentBlock = world[current.X,current.Y,current.Z];

		BlockType type = currentBlock.type;

		timed += Time.deltaTime;

		// Small particles spawn on the first frame of a dig and then about once a second while
		// digging continues, only for block types that have particles.
		if (GameSettings.enableDigParticles && type.HasParticles && particle2D != null){
			// Spawn 2D Particles
			if(timed > 1 || hot){
				SpawnParticles(currentBlock, particle2D, new Vector3(current.X+0.5f, current.Y+0.5f, current.Z+0.5f));
				timed = 0;
				hot = false;
			}
		} 
		
			
		// Progress must be strictly above 1; exactly 1 neither destroys the block nor clears
		// broken.
		if (percentage > 1 && !broken) {
			
			// Re-read so that the water coroutine and DestroyBlock use the terrain's current
			// world.
			world = terrain.world;
			
			Dbg.DEBUG_MSG(string.Format("Destroy block ({0},{1},{2})", current.X, current.Y, current.Z));

			broken = true;
			
			// Update the 'XP' bar when digging
			GameObject player = GameObject.FindWithTag("Player");
			// Each destroyed block sends one experience point by message to the Player object.
			player.SendMessage("AddjustCurrentExperience", 1);
			
			Block replaceBlock = GetReplacementBlock(currentBlock);

			// The replacement is written before DestroyBlock runs, so DestroyBlock works from the
			// old block value captured above.
			world[current.X,current.Y,current.Z] = replaceBlock;	

			// The water check is deferred by 0.5 s through createWater.
			StartCoroutine(createWater(current));

			// Resets the displayed progress only; breakstart stays, and broken keeps the block
			// from being destroyed twice.
			percentage = 0;	
	
			if (GameSettings.enableDigParticles && type.HasParticles) {
				GameObject tempParticle = 
					(GameObject) Instantiate(particleEffect, new Vector3(current.X, current.Y, current.Z), transform.rotation);

				tempParticle.BroadcastMessage("SelectBlock", currentBlock);
			}

			DestroyBlock(world, current, currentBlock);

			// Hiding the selector makes Firing stop calling BreakBlock until a new block is
			// selected.
			renderer.enabled = false;
			

			if (!NGUITools.mute)
				PlaySound(currentBlock);

			if (canConsume) {
				inventoryCollector.Consume();
			}
		}
	}

	IEnumerator createWater(Vector3i lastDigger) {
		yield return new WaitForSeconds(0.5f);
		CreateWater(world, lastDigger);
	}

	/// <summary>
	/// Fills a dug cell with water when it is now neither liquid nor solid and water lies directly
	/// above it or on any of its four horizontal sides; water below does not count. For example,
	/// digging (5,10,5) with water at (6,10,5) turns the cell into water.
	/// </summary>
	protected virtual void CreateWater(IWorld world, Vector3i lastDigger) {

		if (world[lastDigger.X, lastDigger.Y, lastDigger.Z].IsLiquid || 
		    world[lastDigger.X, lastDigger.Y, lastDigger.Z].IsSolid)
			return;

		if(world[lastDigger.X, lastDigger.Y+1, lastDigger.Z].type == BlockTypes.Water 
			|| world[lastDigger.X+1, lastDigger.Y, lastDigger.Z].type == BlockTypes.Water 
			|| world[lastDigger.X-1, lastDigger.Y, lastDigger.Z].type == BlockTypes.Water 
			|| world[lastDigger.X, lastDigger.Y, lastDigger.Z+1].type == BlockTypes.Water 
			|| world[lastDigger.X, lastDigger.Y, lastDigger.Z-1].type == BlockTypes.Water
			) {
			world[lastDigger.X,lastDigger.Y,lastDigger.Z] = new Block(BlockTypes.Water);
		}
	}

    /// <summary>
    /// Spawns the prefab at pos with the digger's rotation and hands it the block through
    /// SelectBlock.
    /// </summary>
    public void SpawnParticles(Block block, GameObject prefab, Vector3 pos)
    {
        GameObject tempParticle = (GameObject)Instantiate(prefab, new Vector3(pos.x, pos.y, pos.z), transform.rotation);
        tempParticle.BroadcastMessage("SelectBlock", block);
    }
	
	/// <summary>
	/// Clears progress and break timing, re-arms the particles and the selector delay, and shows an
	/// empty indicator. The selection and the selector's visibility are left untouched.
	/// </summary>
	protected void UnbreakBlock() {

		SetBreakLevel(0);
		breaking = false;
		percentage = 0;
		timed = 0f;
		hot = true;
		selectorTimer = activateTime;
		
		if (indicator != null)
			indicator.UpdatableIndicator(percentage, iconName);
	}
	
	/// <summary>
	/// Returning false ends a trace at that block and releases digging; the base version never
	/// stops.
	/// </summary>
	protected virtual bool ContinueRay(Block block) {
		return true;
	}
	
	/// <summary>
	/// The base version allows digging any block type flagged diggable.
	/// </summary>
	protected virtual bool CanDig(Block block) {
		return block.type.diggable;
	}
	
	/// <summary>
	/// Walks the ray's hits in order and stops at the first decisive one. A hit out of reach, or
	/// one where ContinueRay is false, releases digging, and a diggable block becomes the
	/// selection. For a new block, breakrate is the tool's strength for it times diggerPower times
	/// DigSpeed; for example, strength 2, power 1 and DigSpeed 0.5 give 1 second.
	/// </summary>
	protected void HitBlocks(Vector3 pos, Vector3 dir) {

		IWorld world = terrain.world;
		// In third-person view, reach is measured from the player's Sounds child instead of from
		// the ray origin.
		if (GameSettings.ThirdPersonView) {
			Transform soundTransform = GameObject.FindWithTag("Player").transform.Find("Sounds").transform;
			foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir)) {

				//For some reason testing the distance from ray origin doesn't work, use player position instead
				double testdistance = (hit.x + 0.5 - soundTransform.position.x) * (hit.x + 0.5 - soundTransform.position.x) +
					(hit.y + 0.5 - soundTransform.position.y) * (hit.y + 0.5 - soundTransform.position.y) +
						(hit.z + 0.5 - soundTransform.position.z) * (hit.z + 0.5 - soundTransform.position.z);

				double testdistance2 = (hit.x + 0.5 - pos.x) * (hit.x + 0.5 - pos.x) +
					(hit.y + 0.5 - pos.y) * (hit.y + 0.5 - pos.y) +
					(hit.z + 0.5 - pos.z) * (hit.z + 0.5 - pos.z);


				float thisdistance = (soundTransform.position - pos).magnitude;

				// Skips hits that are nearer the ray origin than the player is yet beyond the
				// player's reach, so they do not end the trace. With reach 10 and the origin 12
				// units from the player, a block 3 units from the origin but 11 from the player is
				// passed over.
				if (testdistance2 < thisdistance * thisdistance && testdistance > reach * reach) {
				}
				else { //under normal circumstances
					// Every other hit beyond the player's reach ends the trace.
					if (testdistance > reach*reach) {
						Releasing();
						return;
					}
					
					Block block = world[hit.x, hit.y, hit.z];
					
					if (!ContinueRay(block)) {
						Releasing();
						return;
					}
					
					if (CanDig(block)) {
						// Same cell with the selector already showing: only recentre it and keep
						// breakstart, so digging continues.
						if (selected.X == hit.x && selected.Y == hit.y && selected.Z == hit.z && renderer.enabled) {
							transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
							return;
						}

						// A new selection restarts the break timer and the displayed break level.
						breaking = false;
						SetBreakLevel(0);

						selected = new Vector3i(hit.x, hit.y, hit.z);

						transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
						renderer.enabled = true;

						// Reduce 'break rate' by the character's skill level
						CharacterAttributeMin digSpeed = attributes[InvStat.Identifier.DigSpeed] as CharacterAttributeMin;

						if (diggerType == DiggerType.Pickaxe)
							breakrate = block.type.strength * diggerPower * digSpeed.value;
						else if (diggerType == DiggerType.Axe)
							breakrate = block.type.axestrength * diggerPower * digSpeed.value;
						else if (diggerType == DiggerType.Shovel)
							breakrate = block.type.shovelstrength * diggerPower * digSpeed.value;
						else if (diggerType == DiggerType.Hammer)
							breakrate = block.type.hammerstrength * diggerPower * digSpeed.value;
					

						return;
					}
				}
			}
		}
		else {
			foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir)) {
				
				// First-person reach is measured straight from the ray origin.
				double testdistance = (hit.x + 0.5 - pos.x) * (hit.x + 0.5 - pos.x) +
					(hit.y + 0.5 - pos.y) * (hit.y + 0.5 - pos.y) +
					(hit.z + 0.5 - pos.z) * (hit.z + 0.5 - pos.z);
				
				if (testdistance > reach*reach) {
					Releasing();
					return;
				}
				
				Block block = world[hit.x, hit.y, hit.z];
				
				if (!ContinueRay(block)) {
					Releasing();
					return;
				}
				
				if (CanDig(block)) {
					if (selected.X == hit.x && selected.Y == hit.y && selected.Z == hit.z && renderer.enabled) {
						transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
						return;
					}
					
					breaking = false;
					SetBreakLevel(0);
					
					selected = new Vector3i(hit.x, hit.y, hit.z);
					
					transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
					renderer.enabled = true;

					// Reduce break rate by the character's skill level
					CharacterAttributeMin digSpeed = attributes[InvStat.Identifier.DigSpeed] as CharacterAttributeMin;
					
					if (diggerType == DiggerType.Pickaxe)
						breakrate = block.type.strength * diggerPower * digSpeed.value;
					else if (diggerType == DiggerType.Axe)
						breakrate = block.type.axestrength * diggerPower * digSpeed.value;
					else if (diggerType == DiggerType.Shovel)
						breakrate = block.type.shovelstrength * diggerPower * digSpeed.value;
					else if (diggerType == DiggerType.Hammer)
						breakrate = block.type.hammerstrength * diggerPower * digSpeed.value;
		
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Each call counts selectorTimer down; once it reaches 0 it stays there, so every later call
	/// traces and, if a block is selected, advances breaking. With activateTime 0.3 at 60 frames a
	/// second, digging starts after about 18 calls.
	/// </summary>
	private void Firing(Ray ray) {

		selectorTimer -= Time.deltaTime;
		if (selectorTimer <= 0) {
			selectorTimer = 0;
			
			HitBlocks(ray.origin, ray.direction);

			if (renderer.enabled) {
				BreakBlock();
			}
			if (indicator != null)
				indicator.UpdatableIndicator(percentage, iconName);
		}
	}

	/// <summary>
	/// Resets the timer and progress on every call, so looking never breaks anything; with
	/// highlight set, it still traces so the selector follows the ray.
	/// </summary>
	public void Looking(Ray ray) {
		selectorTimer = activateTime;
		UnbreakBlock();
		
		if (highlight) {
			HitBlocks(ray.origin, ray.direction);
		}
	}
	
	private void Releasing() {
		selectorTimer = activateTime;
		UnbreakBlock();
	}
	
	/// <summary>
	/// Selects the block under the ray like HitBlocks, but consults no ContinueRay and, on a new
	/// selection, leaves breaking and the displayed break level unchanged. It uses the cached world
	/// field rather than re-reading terrain.
	/// </summary>
	private void Pressed(Ray ray) {

		if (GameSettings.ThirdPersonView) {
			Transform soundTransform = GameObject.FindWithTag("Player").transform.Find("Sounds").transform;
			foreach (RayTracer.Hit hit in RayTracer.trace(ray.origin, ray.direction)) {

				//For some reason testing the distance from ray origin doesn't work, use player position instead
				double testdistance = (hit.x + 0.5 - soundTransform.position.x) * (hit.x + 0.5 - soundTransform.position.x) +
					(hit.y + 0.5 - soundTransform.position.y) * (hit.y + 0.5 - soundTransform.position.y) +
						(hit.z + 0.5 - soundTransform.position.z) * (hit.z + 0.5 - soundTransform.position.z);

				double testdistance2 = (hit.x + 0.5 - ray.origin.x) * (hit.x + 0.5 - ray.origin.x) +
					(hit.y + 0.5 - ray.origin.y) * (hit.y + 0.5 - ray.origin.y) +
						(hit.z + 0.5 - ray.origin.z) * (hit.z + 0.5 - ray.origin.z);

				float thisdistance = (soundTransform.position - ray.origin).magnitude;

				if (testdistance2 < thisdistance * thisdistance && testdistance > reach * reach) {
				}
				else {
					// Out-of-reach hits also hide the selector here, unlike in HitBlocks.
					if (testdistance>reach*reach) {
						renderer.enabled = false;
						Releasing();
						return;
					}

					Block block = world[hit.x, hit.y, hit.z];
					
					if (CanDig(block)) {
						if (selected.X == hit.x && selected.Y == hit.y && selected.Z == hit.z && renderer.enabled) {

							transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
							return;
						}
						
						// The selection changes without clearing breaking, so an already running
						// timer carries over to the new block.
						selected = new Vector3i(hit.x, hit.y, hit.z);
						
						transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
						renderer.enabled = true;

						// Reduce break rate by the player's skill level
						CharacterAttributeMin digSpeed = attributes[InvStat.Identifier.DigSpeed] as CharacterAttributeMin;
						
						if (diggerType == DiggerType.Pickaxe)
							breakrate = block.type.strength * diggerPower * digSpeed.value;
						else if (diggerType == DiggerType.Axe)
							breakrate = block.type.axestrength * diggerPower * digSpeed.value;
						else if (diggerType == DiggerType.Shovel)
							breakrate = block.type.shovelstrength * diggerPower * digSpeed.value;
						else if (diggerType == DiggerType.Hammer)
							breakrate = block.type.hammerstrength * diggerPower * digSpeed.value;
						

						return;
					}
				}
			}
		}
		else {
			foreach (RayTracer.Hit hit in RayTracer.trace(ray.origin, ray.direction)) {

				double testdistance = (hit.x + 0.5 - ray.origin.x) * (hit.x + 0.5 - ray.origin.x) +
					(hit.y + 0.5 - ray.origin.y) * (hit.y + 0.5 - ray.origin.y) +
						(hit.z + 0.5 - ray.origin.z) * (hit.z + 0.5 - ray.origin.z);

				if (testdistance > reach*reach) {
					renderer.enabled = false;
					Releasing();
					return;
				}
				
				Block block = world[hit.x, hit.y, hit.z];
				
				if (CanDig(block)) {
					if (selected.X == hit.x && selected.Y == hit.y && selected.Z == hit.z && renderer.enabled) {
						transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
						return;
					}
					
					selected = new Vector3i(hit.x, hit.y, hit.z);
					
					transform.position = new Vector3(hit.x+0.5f, hit.y+0.5f, hit.z+0.5f);
					renderer.enabled = true;

					// Reduce break rate by the player's skill level
					CharacterAttributeMin digSpeed = attributes[InvStat.Identifier.DigSpeed] as CharacterAttributeMin;
					
					if (diggerType == DiggerType.Pickaxe)
						breakrate = block.type.strength * diggerPower * digSpeed.value;
					else if (diggerType == DiggerType.Axe)
						breakrate = block.type.axestrength * diggerPower * digSpeed.value;
					else if (diggerType == DiggerType.Shovel)
						breakrate = block.type.shovelstrength * diggerPower * digSpeed.value;
					else if (diggerType == DiggerType.Hammer)
						breakrate = block.type.hammerstrength * diggerPower * digSpeed.value;
					

					return;
				}
			}
		}

	}
}
