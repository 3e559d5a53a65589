/*
 * Holds the player's health and its combat side effects on top of HealthBase, reading health, mana
 * and breath from the attribute list. Incoming hits enter through Attacked, which filters pets and
 * shield blocks and applies armor, or through GetAttacked directly (earthquakes).
 * AddjustCurrentHealth then changes the scaled health value, and OnDamaged listens to that value
 * to run death handling once. The respawn methods undo death on the two paths that keep or discard
 * dropped loot, and both restart the grace timer. The hittable flag is shared by spawn grace,
 * Immortal and death, and gates every health change.
 */
using UnityEngine;
using System.Collections;
using Syravia.MathLib;

public class PlayerHealth : HealthBase
{

	public InvEquipment equipment;
	public CharacterAttributeList attributes;
	/// <summary>
	/// When true, each counted hit also vibrates the handheld device.
	/// </summary>
	public bool vibrateWhenHit;		
	public int earthQuakeMinFreaquency;
	public int earthQuakeMaxFreaquency;
	public TerrainLoader worldLoader;

	public CameraEffect cameraEffect;
	public Transform Player;
	public AudioClip[] damageSounds;
	public AudioClip[] dieSounds;
	public GameObject soundSource;
	public GameObject earthQuakeSoundSource;
	/// <summary>
	/// Left null means hits are never shield-blocked; otherwise a true Protect() cancels the whole
	/// normal hit.
	/// </summary>
	public Shield equippedShield;
	public FlyController flying;
	public GUIShaking guiShaking;
	public DayTimeManager dayTime;
	
	public GameObject mobManager;

	/// <summary>
	/// Sphere collider of the equipment object; its radius sets how far loot is picked up from.
	/// </summary>
	private SphereCollider invCollider;
	/// <summary>
	/// Radius captured once in Start, so CalculateLootDistance adds the bonus to a fixed base and
	/// repeated calls do not stack.
	/// </summary>
	private float baseInvColliderSize;

	/// <summary>
	/// While false, damage and healing are both ignored by AddjustCurrentHealth; Start clears it
	/// for the spawn grace period.
	/// </summary>
	public bool hittable = true;
	public GameObject sleepPrefab;
	public BedLocator bedLocator;
	public Inventory settings;

	public UILabel lostExpLabel;

	/// <summary>
	/// Last PlayerHealth to run Start; the respawn code reads Experience through it.
	/// </summary>
	public static PlayerHealth instance;

	/// <summary>
	/// True for 3 seconds after the latest counted hit, set by the onHit coroutine.
	/// </summary>
	public bool m_OnHit;
    public HardcoreMode hardcore;
    public InventoryCollector inventory;

	/// <summary>
	/// Death latch: set in OnDamaged so death runs only once, and cleared only by the two respawn
	/// paths.
	/// </summary>
	private bool ifDie;

	/// <summary>
	/// Diamond price of a paid revive; Awake and each death recompute it from the saved level.
	/// </summary>
	public int currentCost = 50;
	/// <summary>
	/// Cost rises by 10 for every full 10 levels, e.g. level 37 gives 37/10 = 3 in integer
	/// division, so 20 + 30 = 50.
	/// </summary>
	void Awake()
	{
		int count = CharPrefs.Current().GetInt("Current Level");
		currentCost = 20+count/10*10;
	}

	/// <summary>
	/// Re-enables the CharacterMotor on this object after the given number of seconds, through a
	/// delayed Invoke.
	/// </summary>
	public void CharacterUse(float time) {
		Invoke("CharacterCanUse",time);
	}
	
	void CharacterCanUse() {
		transform.GetComponent<CharacterMotor>().enabled = true;
	}
	
	/// <summary>
	/// Current health is read from the scaled attribute, while the maximum comes from the attribute
	/// list indexer.
	/// </summary>
	public override float GetHealth() {
		return attributes.GetScaled(InvStat.Identifier.Health).value;
	}
	
	public override float GetMaxHealth() {
		return attributes[InvStat.Identifier.Health].maxValue;
	}
	
	public override bool IsDead() {
		return ifDie;
	}
	
	/// <summary>
	/// Creative worlds mark all three vital stats invincible and never start the grace timer, so
	/// hittable stays false there. Other modes make the player hittable after 10 seconds.
	/// </summary>
	protected override void Start()
	{
		base.Start();
        instance = this;
        hittable = false;
        if (TerrainLoader.Mode != Syravia.Terrain.chunk.WorldMode.Creative)
        {
            attributes.GetScaled(InvStat.Identifier.Health).invincible = false;
            attributes.GetScaled(InvStat.Identifier.Mana).invincible = false;
            attributes.GetScaled(InvStat.Identifier.Breath).invincible = false;
            StartCoroutine(Hittable());
        }
        else
        {
            attributes.GetScaled(InvStat.Identifier.Health).invincible = true;
            attributes.GetScaled(InvStat.Identifier.Mana).invincible = true;
            attributes.GetScaled(InvStat.Identifier.Breath).invincible = true;
        }
        
		// OnDamaged must be subscribed before any hit can land so that every health change is
		// checked for death.
		attributes.GetScaled(InvStat.Identifier.Health).OnValueChanged += OnDamaged;
		
		invCollider = equipment.collider as SphereCollider;
		
		baseInvColliderSize = invCollider.radius;
		attributes.GetMax(InvStat.Identifier.LootDistance).OnMaxValueChanged += CalculateLootDistance;
		CalculateLootDistance();
		//speed reset
		maxForwardSpeed = motor.movement.maxForwardSpeed;
		maxSidewaysSpeed = motor.movement.maxSidewaysSpeed;
		maxBackwardsSpeed = motor.movement.maxBackwardsSpeed;
		swimmingSpeed = motor.swimming.swimmingSpeed;

		flyingSpeed = motor.flying.flySpeed;
	
	}
	
	/// <summary>
	/// Subscribed to LootDistance max changes in Start, so the pickup radius follows equipment
	/// bonuses.
	/// </summary>
	public void CalculateLootDistance() {
		invCollider.radius = baseInvColliderSize + attributes.GetMax(InvStat.Identifier.LootDistance).maxValue;
	}
	
	/// <summary>
	/// Attacks from mobs of Pet type are dropped before any effect. Only NormalDamage goes through
	/// shield and armor; other types pass their adj straight to GetAttacked.
	/// </summary>
	public override void Attacked(float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage)
	{
		BehaviourController target = null;
		if (from != null&& from.GetComponent<BehaviourController> () != null) {
			target = from.GetComponent<BehaviourController>();
			if(target.mobType == BehaviourController.MobType.Pet)
				return;
		}
		if (type == InvEffect.Identifier.NormalDamage)
		{
			// A successful block ends the hit with no damage, and the shield animation plays only
			// when the attacker is not tagged Player.
			if(equippedShield != null && equippedShield.Protect()){
				if((from == null || !from.CompareTag("Player")) && GameSettings.ThirdPersonView) {
					GameSettings.instance.thirdAnimator.SetTrigger ("shield");
					GameSettings.instance.thirdAnimator.ResetTrigger ("sword");
					GameSettings.instance.thirdAnimator.ResetTrigger ("sword0");
					GameSettings.instance.thirdAnimator.ResetTrigger ("sword1");
					GameSettings.instance.thirdAnimator.ResetTrigger ("doubleSword");
					GameSettings.instance.thirdAnimator.ResetTrigger ("staff");
					GameSettings.instance.thirdAnimator.ResetTrigger ("staff0");
					GameSettings.instance.thirdAnimator.ResetTrigger ("damage");
				}
						return;
					}
			
			// Damage arrives as a negative adj, so armor is added to soften it. The result is then
			// capped at -5, for example -30 + 40 armor = 10, which becomes -5, so a normal hit
			// always costs at least 5.
			adj +=  attributes[InvStat.Identifier.Armor].maxValue;
		
			if(adj>= -5.0f)
				adj = -5;
		}
		// A slow restarts SlowDownEffect by name, so a new slow resets the 5-second timer instead
		// of stacking. Only the first slow shows the notification.
		if (type == InvEffect.Identifier.SlowDown)
		{
			if(inSlow){
				StopCoroutine("SlowDownEffect");
				StartCoroutine("SlowDownEffect");
			}else{
				inSlow = true;
				Notify.Notification("移动速度降低", Color.red, 2);
                StopCoroutine("SlowDownEffect");
                StartCoroutine("SlowDownEffect");
			}
		}
		GetAttacked(adj);
	}
	
	/// <summary>
	/// Changes health and then plays the hit feedback. The feedback runs only for negative adj
	/// while hittable, so healing and grace-period hits stay silent.
	/// </summary>
	public void GetAttacked(float adj){
			AddjustCurrentHealth(adj);

			if(hittable && adj < 0 ) {
				if(GameSettings.ThirdPersonView) {
					GameSettings.instance.thirdAnimator.SetTrigger ("damage");
					GameSettings.instance.thirdAnimator.ResetTrigger ("sword");
					GameSettings.instance.thirdAnimator.ResetTrigger ("sword0");
					GameSettings.instance.thirdAnimator.ResetTrigger ("sword1");
					GameSettings.instance.thirdAnimator.ResetTrigger ("doubleSword");
					GameSettings.instance.thirdAnimator.ResetTrigger ("staff");
					GameSettings.instance.thirdAnimator.ResetTrigger ("staff0");
					GameSettings.instance.thirdAnimator.ResetTrigger ("shield");
				}
				ActivateDamageAction();
				
				// Sends a scaled-down copy of the damage to child components, e.g. -200 becomes
				// -0.2.
				BroadcastMessage("GetHit", adj * 0.001);
				
				// Armor wear is a tenth of the damage rounded up, e.g. adj -25 gives ceil(2.5) = 3
				// points taken from each worn piece.
				EquipmentDurability(Mathf.CeilToInt(-adj*0.1f ));
				StopCoroutine(onHit());
				StartCoroutine(onHit());
			}
	}
	
	/// <summary>
	/// Keeps m_OnHit true for 3 seconds after a hit.
	/// </summary>
	public  IEnumerator onHit()
	{
	    m_OnHit = true;
	    yield return new WaitForSeconds(3);
	    m_OnHit = false;
        StopCoroutine(onHit());
	}
	
	/// <summary>
	/// Returns early for zero, for damage while not hittable, and in Creative. Healing while not
	/// hittable reaches the inner check and is also dropped. A surviving change goes to the scaled
	/// health value, whose change event fires OnDamaged.
	/// </summary>
	public override void AddjustCurrentHealth(float adj)
	{
		if (adj == 0 || (!hittable && adj <= 0 ) || TerrainLoader.Mode == Syravia.Terrain.chunk.WorldMode.Creative)
			return;
		if(hittable) 
		{
		attributes.GetScaled(InvStat.Identifier.Health).value += adj;
		}
	}

	/// <summary>
	/// Checks whether the left-hand item is worn low enough to offer the shield gift.
	/// </summary>
	bool isNeedShowShieldGift(){
		InvGameItem shieldItem = equipment.leftHand.item;
		return checkItemDurability(shieldItem);
	}

	/// <summary>
	/// Returns false if either saved gift flag is already set. On success it sets the daily flag,
	/// so the offer shows at most once until that flag is cleared.
	/// </summary>
	bool checkItemDurability(InvGameItem item)
	{
		if(playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day) ||
		   playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB)) {
			return false;
		}
		if(item == null)
			return false;
		
		int count = item.count;		
		int maxDurability = item.durability;
		// count holds the remaining durability across stacked units, and this gives the share left
		// in the current unit, e.g. count 21 with durability 10 gives 20 % 10 + 1 = 1, a rate of
		// 0.1, which passes the 0.2 threshold.
		int rest = (count - 1) % maxDurability + 1;
		float rate = (float)(rest) / (float)(maxDurability);
		if(rate >= 0.2f)
			return false;
		// Integer division gives 0 to 99, and 0 to 50 continue, so the chance is 51 in 100.
		int random = Random.Range(0,10000)/100;
		if(random > 50)
			return false;
		playerPrefManager.saveBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day,true);
		return true;
	}
	
	/// <summary>
	/// The GUI shake starts only if one is not already running, so rapid hits do not pile up
	/// coroutines.
	/// </summary>
	protected override void ActivateDamageAction()
	{
		PlayDamageSound();
		if(vibrateWhenHit)
			Handheld.Vibrate();
		
		if(! guiShaking.shake)
			StartCoroutine(GUIShake());
	}
	
	/// <summary>
	/// An index of -1 or one outside the array picks a random damage sound. Nothing plays while
	/// NGUI is muted.
	/// </summary>
	public void PlayDamageSound(int index=-1) {
		if(!NGUITools.mute){
			soundSource.audio.clip = damageSounds[
				(index < 0 || index >= damageSounds.Length) 
					? Random.Range(0, damageSounds.Length)
					: index];
			soundSource.audio.Play();
		}
	}
	
	/// <summary>
	/// Wears down the six armor and jewelry slots. Hand slots are not listed here.
	/// </summary>
	private void EquipmentDurability(int damage) {
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Hat), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Neck), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Pants), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Boots), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Ring), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Shirt), damage);		
	}
	
	/// <summary>
	/// Items with durability 1 or less, and empty slots, are left untouched.
	/// </summary>
	private void AdjustDurability(InvGameItem item, int damage) {
		if(item != null && item.durability>1){
			item.count-=damage;	
		}
			
	}
	
	/// <summary>
	/// Picks a random camera shake strength and length, then ticks once per second while the shake
	/// lasts.
	/// </summary>
	public IEnumerator EarthQuake(Vector3 center) {
		Analytics.LogEvent("Earthquake");
		cameraEffect.DoEarthQuake(Random.Range(.01f, .1f), Random.Range(.01f, .1f), Random.Range(5, 10));
		yield return new WaitForSeconds(.2f);		
		while(cameraEffect.isEarthQuakeActive) {
			Notify.Notification(T.UI("湿婆触发地震"), Color.red, 2);
			// Only a grounded player within 30 units takes the 200 damage each tick. Because it
			// calls GetAttacked, shield and armor do not apply.
			if(motor.grounded && Vector3.Distance(transform.position, center) < 30) {
				GetAttacked(-200);
			}
			
			
			// Looked up by tag on every tick; this local hides the mobManager field.
			Transform mobManager=GameObject.FindWithTag("MOBManager").transform;
			foreach (Transform obj in mobManager) {
				if(obj.CompareTag("Pet") && Vector3.Distance(obj.position, center) < 30) {
					// Pets that are flying, or that carry one of these three names, are exempt
					// from earthquake damage.
					if(obj.name=="Perseus(Clone)" || obj.name=="Slinki(Clone)" || obj.name=="Rabbit(Clone)" || obj.GetComponent<AICharacterMotor>().flying.flying==true)
					{
						continue;
					}
					obj.GetComponent<Health>().AddjustCurrentHealth(-200f);
				}
			}
			
			
			// The rumble sound plays only while the quake's time value is above 5 and is stopped
			// otherwise.
			if (cameraEffect.isEarthQuakeActive && cameraEffect.m_EarthQuakeTime > 5) {
				if (!earthQuakeSoundSource.audio.isPlaying) {
					earthQuakeSoundSource.audio.Play();					
				}
			} else if(earthQuakeSoundSource.audio.isPlaying) {
				earthQuakeSoundSource.audio.Stop();					
			}
			
			yield return new WaitForSeconds(1);
		}
	}
	
	public void StartEarthQuake(Vector3 center) {
		StartCoroutine(EarthQuake(center));
	}
	
	/// <summary>
	/// Shakes the GUI for one second and then disables the shaker again.
	/// </summary>
	IEnumerator GUIShake() {
		guiShaking.enabled = true;
		guiShaking.shake = true;
		
		yield return new WaitForSeconds(1);
		
		guiShaking.shake = false;
		guiShaking.enabled = false;
	}
	/// <summary>
	/// Number of Dragon Hearts in the inventory, read by the Hardcore death rule.
	/// </summary>
	private int hearthCount {
		get { return inventory.Count("Dragon Heart", 0);}
	}
	/// <summary>
	/// Runs on each health change and acts once health drops below 1. It latches ifDie, blocks
	/// further hits, then plays the death sound and animation and applies the mode's death penalty.
	/// </summary>
	public void OnDamaged(float adj)
	{
		if(attributes.GetScaled(InvStat.Identifier.Health).value < 1 && !ifDie) {
			ifDie=true;
			hittable=false;
			if(!NGUITools.mute){
				soundSource.audio.clip=dieSounds[Random.Range(0, dieSounds.Length)];
				soundSource.audio.Play();
			}


			if(GameSettings.ThirdPersonView) {
				GameSettings.instance.thirdAnimator.SetBool ("death", true);
				GameSettings.instance.thirdAnimator.ResetTrigger ("sword");
				GameSettings.instance.thirdAnimator.ResetTrigger ("sword0");
				GameSettings.instance.thirdAnimator.ResetTrigger ("sword1");
				GameSettings.instance.thirdAnimator.ResetTrigger ("doubleSword");
				GameSettings.instance.thirdAnimator.ResetTrigger ("staff");
				GameSettings.instance.thirdAnimator.ResetTrigger ("staff0");
				GameSettings.instance.thirdAnimator.ResetTrigger ("shield");
				GameSettings.instance.thirdAnimator.ResetTrigger ("damage");
			}
			string levelDownMessage = string.Empty;
			
			// In Hardcore a Dragon Heart is spent and the inventory is still dropped. Without one,
			// the player also loses a level and the death panel gets a message.
			if (TerrainLoader.Mode == Syravia.Terrain.chunk.WorldMode.Hardcore) {
				if (hearthCount > 0) {
					inventory.Consume("Dragon Heart");
					inventory.DropAll();
				} else {
					inventory.DropAll();
					GetComponent<Experience>().LvlDown();
					levelDownMessage = T.UI("Leveling down...");
				}
			} else if (Application.loadedLevelName == "Farm" || Application.loadedLevelName == "Mineral") {
				return;
			} else {
				inventory.RandomDrop();
			}
			// The revive price is refreshed from the current saved level before the death panel
			// shows it.
			int count = CharPrefs.Current().GetInt("Current Level");
			currentCost = 20 + count / 10 * 10;
			
			// Dismounts the player from any mob under the manager; the broadcast does not fail
			// when no mob handles UnMount.
			mobManager.BroadcastMessage("UnMount", SendMessageOptions.DontRequireReceiver);
			GameObject.FindGameObjectWithTag("Settings").SendMessage("DiePanel", levelDownMessage);
			ActivateOnDeath();
		}
    }

	public bool GetIfDie { get { return ifDie; }}

    /// <summary>
    /// Respawn without returning the dropped loot: the loot list is cleared, and the latch, vital
    /// stats, flight and grace timer are reset.
    /// </summary>
    void _RespawnPlayer()
	{
		UnityEngine.Debug.Log("Respawning player");
        GameObject go = GameObject.FindWithTag("Fade");
        FadeDie p = go.GetComponent<FadeDie>();
        if (p != null)
               p.FadeBack(2.0f);
			
		//Player lose 100% items
		inventory.dropLootList.Clear();	
		// Cleared before the Respawn message so that receivers already see the player as alive.
		ifDie=false;
		SendMessage("Respawn");
		attributes.GetScaled(InvStat.Identifier.Health).Recover();
		attributes.GetScaled(InvStat.Identifier.Mana).Recover();
		attributes.GetScaled(InvStat.Identifier.Breath).Recover();
		flying.StopFlying();
		StartCoroutine(Hittable());
		
		// Strips the lost-experience line from the death panel label. The line is rebuilt from
		// half the current experience, so it matches only if experience has not changed since the
		// panel was written.
		lostExpLabel = GameObject.FindWithTag("Settings").GetComponent<Inventory>().dieGameObject.transform.Find("NonRewardedPanel/DeathPanel/CenterAnchor/Panel").GetChild(0).GetComponent<UILabel>();
		lostExpLabel.text = lostExpLabel.text.Replace("\n\n                         " + T.UI("Drop Experience") + (instance.gameObject.GetComponent<Experience>().curExp/2).ToString(), string.Empty);
		
		GameObject.FindGameObjectWithTag("Settings").SendMessage("GameMode");
		if(GameSettings.ThirdPersonView){
			GameSettings.instance.thirdAnimator.SetBool ("death", false);
		}
	}

	/// <summary>
	/// Revive in place: every dropped loot entry is collected back into the inventory before the
	/// list is cleared. The rest mirrors _RespawnPlayer but sends CurrentRespawn.
	/// </summary>
	void _currentSpwanPlayer()
	{
		UnityEngine.Debug.Log("Respawning player");
		GameObject go = GameObject.FindWithTag("Fade");
		FadeDie p = go.GetComponent<FadeDie>();
		p.FadeBack(2.0f);
		
		foreach (var loot in inventory.dropLootList) {
			inventory.Collect(loot.name, loot.data,loot.count);
		}
		inventory.dropLootList.Clear();	
		ifDie=false;
		SendMessage("CurrentRespawn");
		attributes.GetScaled(InvStat.Identifier.Health).Recover();
		attributes.GetScaled(InvStat.Identifier.Mana).Recover();
		attributes.GetScaled(InvStat.Identifier.Breath).Recover();
		flying.StopFlying();
		StartCoroutine(Hittable());
		
		lostExpLabel = GameObject.FindWithTag("Settings").GetComponent<Inventory>().dieGameObject.transform.Find("NonRewardedPanel/DeathPanel/CenterAnchor/Panel").GetChild(0).GetComponent<UILabel>();
		lostExpLabel.text = lostExpLabel.text.Replace("\n\n                         " + T.UI("Drop Experience") + (instance.gameObject.GetComponent<Experience>().curExp/2).ToString(), string.Empty);
		
		GameObject.FindGameObjectWithTag("Settings").SendMessage("GameMode");
		if(GameSettings.ThirdPersonView){
			GameSettings.instance.thirdAnimator.SetBool ("death", false);
		}

	}


	/// <summary>
	/// Paid revive, used only in the three PlayingMobile levels and when the price is above 0.
	/// Spending runs asynchronously, and the player comes back only inside the success callback.
	/// Too few diamonds opens the purchase prompt instead.
	/// </summary>
	void currentSpwanPlayer()
	{
		if (currentCost>0 && (Application.loadedLevelName == "PlayingMobile" || Application.loadedLevelName == "PlayingMobileMines" || Application.loadedLevelName == "PlayingMobileMineral")) {
				if (DiamondManager.value >= currentCost) {
					DiamondManager.Spend(currentCost, DiamondManager.DiamondUses.DIAMONDUSES_RESURRECT, currentCost.ToString(), (isSuccess) => {
						if (isSuccess) {
							UmengStatistics.BuyOfTotal("复活", 1, currentCost);	
							enabled = false;
							
							if (!NGUITools.mute){
								GameObject.FindWithTag("PurchaseSounds").audio.Play();
							}
							_currentSpwanPlayer();
						}
					});
				} else	{
					settings.ShowMoreDiamond(currentCost);
				}
		} else if (Application.loadedLevelName == "Farm" || Application.loadedLevelName == "Mineral") {
				LDGameState.Act2 = false;
				LDGameState.Act1 = false;
				LoadLvl("PlayingMobile");
				Inventory.Instance.die = false;
		}
	}
	
	/// <summary>
	/// Revives in place by consuming a Revive Amulet. When none is left, the diamond purchase
	/// prompt is shown with the current cost.
	/// </summary>
	void UseReviveAmulet() {
		if(Application.loadedLevelName =="PlayingMobile" || Application.loadedLevelName == "PlayingMobileMines" ||Application.loadedLevelName == "PlayingMobileMineral"){
			if (GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>().Consume("Revive Amulet")) {			
				enabled = false;		
				if (!NGUITools.mute){
					GameObject.FindWithTag("PurchaseSounds").audio.Play();
				}
				_currentSpwanPlayer();
			} else
				settings.ShowMoreDiamond(currentCost);
		}else if (Application.loadedLevelName == "Farm" || Application.loadedLevelName == "Mineral") {
			// In Farm and Mineral no revive happens; the game state is reset and the PlayingMobile
			// level is loaded.
			LDGameState.Act2 = false;
			LDGameState.Act1 = false;
			LoadLvl("PlayingMobile");
			Inventory.Instance.die = false;
		}
	}

	/// <summary>
	/// Hands _currentSpwanPlayer to the ad service as its callback, so reviving with loot kept
	/// depends on that service calling it.
	/// </summary>
	public void WatchAdToStand() {
		SDKService.Instance.ShowAD(_currentSpwanPlayer, null, null);
	}

	/// <summary>
	/// Starts a faded level load, places a hint object at the player and fades the loading screen
	/// in from transparent over 2 seconds.
	/// </summary>
	public void LoadLvl (string lvl) 
	{
		LevelLoadFade.FadeAndLoadLevel(lvl, Color.black, 2.0f, 2.0f, LDBFubenManager.instance.progressBar);
		Instantiate(LDBFubenManager.instance.hintPrefab, transform.position, transform.rotation);
		
		Hashtable args = new Hashtable();
		args.Add("alpha",0);
		args.Add("time", 2f);
		args.Add("delay", 0);
		
		iTween.FadeFrom(LDBFubenManager.instance.loadingScreen, args);
		LDBFubenManager.instance.loadingScreen.SetActive(true);
	}
	/// <summary>
	/// Standard respawn. Non-premium players also lose experience. Afterwards, for about half of
	/// respawns (51 of 100 draws), a VIP gift is offered unless the player is already VIP or server
	/// time is missing on that channel type.
	/// </summary>
	void RespawnPlayer()
	{
		_RespawnPlayer();
		
		if(!IfPremium.Enabled())
		{
			SendMessage("LostExp");
		}
		float random = Random.Range(0,10000)/100;

		if(random > 50)
			return;
			
		if(!LDGameState.hasGetServerTime && GameCommon.curQDType == EQDTYPE.ET_egame)
			return;
		
		if(LDGameState.VIP)
			return;
			
		Inventory.Instance.ChangeGiftType(GameCommon.payType.VIP,false,false);
	}
	
	/// <summary>
	/// Respawn that skips both the experience loss and the VIP gift offer.
	/// </summary>
	void RewardedRespawnPlayer()
	{
		_RespawnPlayer();
	}
	
	public void ImmortalForSec(float sec){
		StartCoroutine(Immortal (sec));
	}

	/// <summary>
	/// Blocks all health changes for the given seconds, then sets hittable back to true.
	/// </summary>
	IEnumerator Immortal(float sec){
		UnityEngine.Debug.Log("Player immortal for: " + sec + " sec.");
		hittable = false;
		yield return new WaitForSeconds(sec);
		hittable = true;
	}

	/// <summary>
	/// Spawn grace period: the player cannot be hurt for 10 seconds.
	/// </summary>
	IEnumerator Hittable(){
		yield return new WaitForSeconds(10);
		hittable = true;
	}
	
	/// <summary>
	/// Raises the base maximum, refills health to the new maximum and saves it; ManaLevelUp does
	/// the same for mana.
	/// </summary>
	public void HealthLevelUp(int adj){
		CharacterAttributeScaled health = attributes.GetScaled(InvStat.Identifier.Health);
		health.baseMaxValue += adj;
		health.value = health.maxValue;
		health.Save();
			
	}
	
	public void ManaLevelUp(int adj){
		CharacterAttributeScaled mana = attributes.GetScaled(InvStat.Identifier.Mana);
		mana.baseMaxValue += adj;
		mana.value = mana.maxValue;
		mana.Save();
		
	}
	
	/// <summary>
	/// Makes the bed the spawn point, then fades out, advances the day time and refills all three
	/// vital stats.
	/// </summary>
	public void Sleep(BlockHit block){
		bedLocator.SetBedSpawn(block.location);
		StartCoroutine(HaveSleep());
	}
	
	IEnumerator HaveSleep(){
		Fade.DoFade(Color.black, 2f, 2f, 2f, sleepPrefab);
		yield return new WaitForSeconds(2f);
		dayTime.Sleep(0.33f);
		attributes.GetScaled(InvStat.Identifier.Health).Recover();
		attributes.GetScaled(InvStat.Identifier.Mana).Recover();
		attributes.GetScaled(InvStat.Identifier.Breath).Recover();
	}
	
	//speedreset
	float maxForwardSpeed;
	float maxSidewaysSpeed;
	float maxBackwardsSpeed;
	float swimmingSpeed;
	float flyingSpeed;
	/// <summary>
	/// True while SlowDownEffect is running; Attacked reads it and SlowDownEffect clears it at the
	/// end.
	/// </summary>
	bool inSlow = false;
	/// <summary>
	/// Cuts every movement speed to 10% of the values saved in Start, waits five 1-second steps,
	/// then restores them. Restarting by name resets this wait.
	/// </summary>
	IEnumerator SlowDownEffect() {
		float time = 0;
		motor.movement.maxForwardSpeed = maxForwardSpeed *0.1f;
		motor.movement.maxSidewaysSpeed = maxSidewaysSpeed *0.1f;
		motor.movement.maxBackwardsSpeed = maxBackwardsSpeed *0.1f;
		motor.swimming.swimmingSpeed = swimmingSpeed *0.1f;
		motor.flying.flySpeed = flyingSpeed *0.1f;
		
		while (time < 5f) {
			yield return new WaitForSeconds(1);
			time++;
		}
		
		
		motor.movement.maxForwardSpeed =  maxForwardSpeed;
		motor.movement.maxSidewaysSpeed =  maxSidewaysSpeed;
		motor.movement.maxBackwardsSpeed = maxBackwardsSpeed;
		motor.swimming.swimmingSpeed = swimmingSpeed;
		motor.flying.flySpeed = flyingSpeed;
		
		Notify.Notification("移动速度恢复", Color.green, 2);
		inSlow = false;
		StopCoroutine("SlowDownEffect");
	}
}
