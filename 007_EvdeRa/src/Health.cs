/*
 * Keeps the health of one mob or pet and runs its fights, its death and its loot. Incoming hits go
 * through Attacked, which drops hits by name and by mob type, applies resistances, records each
 * attacker's share and then passes the amount to AddjustCurrentHealth. AddjustCurrentHealth
 * changes health, shows a floating label, runs the boss and pet branches at zero, shares
 * experience and refreshes the bars through UpdateBars. Many behaviours key on the GameObject name
 * with its "(Clone)" suffix, so renaming prefabs changes which branches run. Start must run before
 * any slow-down, because SlowDownEffect restores the speeds that Start caches.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Random=UnityEngine.Random;
using Syravia.MathLib;
using WorldMode = Syravia.Terrain.chunk.WorldMode;
using System.Text;
using Syravia.Logger;

public class Health : HealthBase
{
	private float barObjectSize = 400.0f;
	public float curHealth;
	public float maxHealth;
	public float healthRecoverySpeed;
	public GameObject hitLable;
	/// <summary>
	/// Running sum of the negative amounts recorded in Attacked, so it is zero or below; the
	/// experience split on death divides by it.
	/// </summary>
	private float totalDamage;
	/// <summary>
	/// Object tagged "Spawner", looked up once in Start; NotifyDeath broadcasts killEnemy with
	/// SpawnerID to it.
	/// </summary>
	private GameObject objSpawn;
	public int SpawnerID;
	/// <summary>
	/// When left at 0, Start fills it by parsing the prefab name as a MOBTypes value; NotifyDeath
	/// reports it to MasterDatabase.OnKilled.
	/// </summary>
	public byte mobID;
	public Slider barObject;
	public Text hpLabel;
	public Text nameLabel;
	/// <summary>
	/// The three label colours that UpdateBars picks from by health fraction: green, yellow and
	/// red.
	/// </summary>
	private Color goodHealthLvl = new Color(0,1,0,1);
	private Color normalHealthLvl = new Color(1,1,0,1);
	private Color lowHealthLvl = new Color(1,0,0,1);
	
	//This is included in case you want to make something that breaks up from damage as well
	protected GameObject damageBar;
	private Color damageBarColor = new Color (1, 0.5f, 0, 1);
		
	private GameObject damageParticlesPrefab;
	private float healthBarLength;
	private bool killed = false;
	public bool angry = false;
	
	private UISlicedSprite damageBarSprite;
	private UIWidget widget;
	
	private Color nameColor;
	
	/// <summary>
	/// Per attacker, the sum of the negative damage they dealt, each hit capped at the health left
	/// at that moment; read on death to split experience and decide loot.
	/// </summary>
	private Dictionary<HealthBase, float> damagedBy;
	/// <summary>
	/// Set during the death check when a qualifying attacker dealt more than a quarter of the
	/// damage; NotifyDeath only drops loot when it is true.
	/// </summary>
	private bool shouldDropLoot;
	
	/// <summary>
	/// Damage type of the latest hit, set in Attacked; used to colour damage labels and to pick
	/// timed-damage particles.
	/// </summary>
	private InvEffect.Identifier effected;
	/// <summary>
	/// Type whose particles are currently attached, compared with effected so particles are swapped
	/// only on a change; ACTION_TYPES marks that none are shown.
	/// </summary>
	private InvEffect.Identifier curEffected;
	public Syravia.Terrain.chunk.MOBTypes mobType;
	public GameObject changeEggEffect;
	public bool isChongSheng = false;
	public SkinnedMeshRenderer skinnedMesh;
	public MeshRenderer meshRender;
	public MeshWillRender meshWillRender;
	public GameObject eggAttackEffect;
	
	/// <summary>
	/// Text key passed through T.UI and shown every seven seconds by NotifyTruePuppet while
	/// truePuppet is set.
	/// </summary>
	public string notifyTruePuppet;
	private Hunger hunger;
	private bool inHunger;
	protected InvBaseItem lastItemHitBy;
	public GameObject summonEffect;
	private MOBManagement.MobSpec bossMob;
	private MOBManagement.MobSpec eggMob;
	/// <summary>
	/// One flag per DragonLord summon threshold (90%, 60%, 30%), so each summon fires at most once.
	/// </summary>
	private bool firstSummon;
	private bool secondSummon;
	private bool thirdSummon;
	/// <summary>
	/// While true, Attacked rejects every hit on the DragonLord; CheckInvincible on the true puppet
	/// clears it.
	/// </summary>
	private bool dragonLordInvincible;
	public bool truePuppet;
	
	/// <summary>
	/// Set for ten seconds by CheckDoubleDamage; doubles each hit on the DragonLord in Attacked.
	/// </summary>
	public bool doubleDamage;
	public GameObject dragonSummonEffect;
	public GameObject stateImage;
	public Text stateLabel;

	/// <summary>
	/// Base motor speeds cached in Start; SlowDownEffect halves these stored values, not the live
	/// ones, so repeated slows never compound.
	/// </summary>
	private float maxForwardSpeed;
	private float maxSidewaysSpeed;
	private float maxBackwardsSpeed;
	private float swimmingSpeed;
	private float flyingSpeed;
	private bool inSlow = false;
	
	public GameObject hydraSplitEffect;
	/// <summary>
	/// Drop table rolled by DropLoot before the shared commonLoot list.
	/// </summary>
	public LootDrop[] loot = new LootDrop[0];
	public bool catchable = true;
	/// <summary>
	/// Resistance entries matched against the incoming damage type in Attacked; Added entries shift
	/// the amount and Percent entries scale it.
	/// </summary>
	public InvEffect[] effects = new InvEffect[0];
	private StringBuilder resourceName = new StringBuilder(64);
	
	/// <summary>
	/// Attaches a MeshWillRender to the skinned mesh, or to meshRender when there is no skinned
	/// mesh, so one of them must be assigned. Its nowIsRender flag gates every floating label, and
	/// the same instance is shared with a SpeakBubbleControl when one is present.
	/// </summary>
	protected virtual void Awake ()
	{
		damagedBy = new Dictionary<HealthBase, float>();

		if (skinnedMesh!= null)
		{
			meshWillRender = skinnedMesh.gameObject.AddComponent<MeshWillRender>();
		} else
		{
			meshWillRender = meshRender.gameObject.AddComponent<MeshWillRender>();
		}

		var speakBubbleControl = this.gameObject.GetComponent<SpeakBubbleControl>();
		if (speakBubbleControl)
		{
			speakBubbleControl.meshWillRender = meshWillRender;
		}
	}
	
	protected void InitDamageBar ()
	{
	}
	
	/// <summary>
	/// base.Start runs first. The name colour is captured here so RemoveAngry can restore it later.
	/// </summary>
	protected override void Start()
	{
		base.Start();
		objSpawn = GameObject.FindWithTag("Spawner");
		nameColor = nameLabel.color;
		// Regeneration runs for the whole life of the mob and ends only once killed is set.
		StartCoroutine(Heal());
		
		UpdateBars();

		// use the name to set mobID: "Cat(Clone)" => "Cat"
		var name = this.gameObject.name.Replace("(Clone)", string.Empty);
		// ParseEnum and T.Mobs can throw ArgumentException for names they don't know; the raw name
		// is then shown instead. For example, "Cat(Clone)" is parsed as "Cat".
		try
		{
			if(mobID == 0 ) 
			{
				mobID = (byte) Helper.ParseEnum<Syravia.Terrain.chunk.MOBTypes>(name);
			}
			nameLabel.text = T.Mobs(name);
		}
		catch(ArgumentException e)
		{
			Dbg.WARNING_MSG("Expected Warning:\n" + e.Message);
			nameLabel.text = name;
		}
		
		// The egg-specific checks in CheckName run two seconds after Start, not at once.
		Invoke ("CheckName", 2.0f);

		// Pets refresh their quick-slot bar every second; ClearDurabilityBars cancels this repeat.
		if (GetComponent<BehaviourController>().mobType == BehaviourController.MobType.Pet)
		{
			InvokeRepeating("UpdateDurabilityBars", 1.0f, 1.0f);
		}

		// Starvation is only watched for pets that also carry a Hunger component, checked once per
		// second.
		if (GetComponent<BehaviourController>() != null && GetComponent<BehaviourController>().mobType == BehaviourController.MobType.Pet
			&& GetComponent<Hunger>() != null )
		{
			hunger = GetComponent<Hunger>();
			InvokeRepeating("CheckHunger", 2.0f, 1.0f);
		}
		
		if ((transform.name == "AshkorePuppet(Clone)" || transform.name == "DragonPuppet(Clone)" || transform.name == "IceDragonPuppet(Clone)"))
		{
			StartCoroutine(NotifyTruePuppet());
		}

		// These base speeds must be read before any SlowDownEffect starts, or the halved values
		// would be cached and later restored as the normal speed.
		maxForwardSpeed = motor.movement.maxForwardSpeed;
		maxSidewaysSpeed = motor.movement.maxSidewaysSpeed;
		maxBackwardsSpeed = motor.movement.maxBackwardsSpeed;
		swimmingSpeed = motor.swimming.swimmingSpeed;
		flyingSpeed = motor.flying.flySpeed;
	}
	/// <summary>
	/// The phoenix egg starts dealing area damage every second and begins its 30-second hatch
	/// countdown.
	/// </summary>
	void CheckName ()
	{
		if( transform.name=="EggPhenix(Clone)")
		{
			InvokeRepeating("EggAttack", 2.0f, 1.0f);
		}
		if (transform.name == "EggPhenix(Clone)")
		{
			StartCoroutine(CheckPhenixSpawn());
		}

	}

	public override float GetHealth()
	{
		return curHealth;
	}
	
	public override float GetMaxHealth()
	{
		return maxHealth;
	}

	public string GetName()
	{
		return nameLabel.text;
	}
	
	/// <summary>
	/// Heals healthRecoverySpeed once per second of play. While the inventory window is open,
	/// lastTime moves forward by each frame's delta, so paused time never counts toward the second.
	/// The full-health check skips ticks, and AddjustCurrentHealth clamps any overshoot to
	/// maxHealth.
	/// </summary>
	public IEnumerator Heal ()
	{
		float lastTime = Time.time;
		
		while(!killed)
		{
			while(Time.time - lastTime < 1.0f)
			{
				yield return new WaitForEndOfFrame();
				
				if(Inventory.Instance.isWindowOpen())
				{
					lastTime += Time.deltaTime;
				}
			}
			
			lastTime = Time.time;
			
			if(curHealth < maxHealth && !killed)
			{
				AddjustCurrentHealth(healthRecoverySpeed);
			}
		}
	}

	/// <summary>
	/// inHunger keeps the starvation coroutine from being started twice and lets feeding stop it.
	/// The coroutine is started by its string name so StopCoroutine by name can find it.
	/// </summary>
	void CheckHunger ()
	{
		if (!killed && hunger.curHunger <= 0.0f && !inHunger)
		{
			StartCoroutine("StarveToDeath");
			inHunger = true;
		} else if (!killed && hunger.curHunger > 0.0f && inHunger)
		{
			StopCoroutine("StarveToDeath");
			inHunger = false;
		}
	}
	
	/// <summary>
	/// Takes 5 health every second until stopped or dead. The warning shows when time is 0, 5, 10
	/// and so on, so once right away and then every five seconds.
	/// </summary>
	private IEnumerator StarveToDeath ()
	{
		int time = 0;
		while (true)
		{
			if( time % 5 == 0 ) {
				Notify.Notification(T.UI("你的宠物快要饿死了！"), Color.red, 2f);
			}
			yield return new WaitForSeconds (1.0f);
			time ++;
			AddjustCurrentHealth(-5.0f);
		}
	}
	
	/// <summary>
	/// Hooked to the attacking player's OnDeath in Attacked. Restores the name colour, unhooks
	/// AngryDeath and clears timed effects, so the mob stops being angry once that player dies.
	/// </summary>
	public void RemoveAngry()
	{
		angry = false;
		if(nameLabel != null)
		{
			nameLabel.color = nameColor;
		}
		
		OnDeath -= this.AngryDeath;
		
		ClearTimedEffects();
	}

	/// <summary>
	/// Runs on this mob's own death and unhooks RemoveAngry from the player found by tag, so a dead
	/// mob is not called back later.
	/// </summary>
	public void AngryDeath()
	{
		GameObject.FindWithTag("Player").GetComponent<PlayerHealth>().OnDeath -= this.RemoveAngry;;
	}
	
	public override bool IsDead()
	{
		return killed;
	}
	
	/// <summary>
	/// Filters the hit before any health change. Protected pets accept only player, Perseus or
	/// Slinki sources, Yuetu accepts only Yuetu, and an invincible DragonLord rejects everything.
	/// Pet-on-pet hits are dropped except HealthMagic and HungerMagic. Enemy-on-enemy hits are
	/// dropped except GoldenSpider on GiantVariantSpider and Yuetu on Yuetu.
	/// </summary>
	public override void Attacked(float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage)
	{
		if( transform.name == "Perseus(Clone)" || transform.name == "Slinki(Clone)" || transform.name == "Rabbit(Clone)") 
		{
			//防御
			if( !from.CompareTag("Player") && from.name != "Perseus(Clone)" && from.name != "Slinki(Clone)" )
			{
				return;
			}
		}
		if (transform.name == "Yuetu(Clone)")
		{
			Debug.Log("from");
		}
		if (transform.name == "Yuetu(Clone)" && from.name != "Yuetu(Clone)")
		{
			return;
		}
		if (transform.name == "DragonLord(Clone)" && dragonLordInvincible)
		{
			Notify.Notification(T.UI("龙主此时免疫伤害"), Color.green, 2f);
			return;
		}
		BehaviourController fBC = transform.GetComponent<BehaviourController>();
		BehaviourController hitByBC = null;
		if(from != null && from.GetComponent<BehaviourController>() != null)
		{
			hitByBC = from.GetComponent<BehaviourController>();
			if (fBC.mobType == BehaviourController.MobType.Pet && hitByBC.mobType == BehaviourController.MobType.Pet
				&& type != InvEffect.Identifier.HealthMagic && type != InvEffect.Identifier.HungerMagic)
			{
				return;
			} else if (fBC.mobType == BehaviourController.MobType.Enemy && hitByBC.mobType == BehaviourController.MobType.Enemy)
			{
				if (from.name == "GoldenSpider(Clone)" && transform.name == "GiantVariantSpider(Clone)")
				{
					Dbg.DEBUG_MSG("addblood");
				}else if (@from.name == "Yuetu(Clone)" && transform.name == "Yuetu(Clone)")
				{
					Dbg.DEBUG_MSG("activity");
				}
				else
				{
					return;
				}
			}
		}

		// Recorded only after the filters pass, so rejected hits never change the last item or the
		// label colour.
		lastItemHitBy = hitBy;
		effected = type;
		
		// The PhenixBoss ignores lightning and fire magic entirely. When it is rendered, it shows
		// an immunity label instead of a damage number.
		if (mobType == Syravia.Terrain.chunk.MOBTypes.PhenixBoss)
		{
			GameObject lable;
			if (effected == InvEffect.Identifier.LightningMagic || effected == InvEffect.Identifier.FireMagic)
			{
				if (this.meshWillRender.nowIsRender)
				{
					lable = LabelObjPool.GetLabelObjPool.CreateLabelFromPool(LabelObjPool.LabelType.Normal);
					if (lable)
					{
						// adjust labelPos
						lable.transform.position = new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y,
							this.transform.position.z + Random.Range(-0.5f, 0.5f));
						lable.transform.parent = this.transform;
						if (effected == InvEffect.Identifier.LightningMagic)
						{
							lable.SendMessage("SetLable", "光系魔法免疫", SendMessageOptions.DontRequireReceiver);
							lable.SendMessage("SetColor", new Color(1, 1, 1), SendMessageOptions.DontRequireReceiver);
							lable.SendMessage("OnEnableInit", SendMessageOptions.DontRequireReceiver);
						} else if (effected == InvEffect.Identifier.FireMagic)
						{
							lable.SendMessage("SetLable", "火系魔法免疫", SendMessageOptions.DontRequireReceiver);
							lable.SendMessage("SetColor", new Color(1, 0.5f, 0), SendMessageOptions.DontRequireReceiver);
							lable.SendMessage("OnEnableInit", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
				return;
			}
		}
		
		// Resistances from the effects list are applied before recording. Added values add to
		// the negative adj, and Percent multiplies it.
		if(effects.Length > 0) 
		{
			// Entries are applied in array order. For example, with adj = -20 and an Added entry
			// of 5 the result is -15, and a following Percent entry of 0.5 makes it -7.5.
			foreach(InvEffect effect in effects) 
			{
				if (effect.id == type) 
				{
					if (effect.modifier == InvEffect.Modifier.Added)
					{
						adj += effect.amount;
					} else if (effect.modifier == InvEffect.Modifier.Percent)
					{
						adj *= effect.amount;
					}
				}
			}
		}

		// Only the first damaging hit from a player hooks the two death callbacks; the angry flag
		// stops duplicate subscriptions.
		if((from != null && from is PlayerHealth) && !angry && adj < 0.0f)
		{
			from.OnDeath += this.RemoveAngry;
			OnDeath += this.AngryDeath;
			angry = true;
		}
		
		// Each hit is capped at the health still left. With curHealth 30 and adj -50, used is -30;
		// with adj -10, used is -10. This runs before the DragonLord doubling, so recorded shares
		// use the undoubled amount.
		if(damagedBy != null && !killed && adj < 0.0f)
		{	
			float used = curHealth > -adj ? adj : -curHealth;
			
			if(from != null)
			{
				if(!damagedBy.ContainsKey(from))
				{
					damagedBy[from] = used;
				} else
				{
					damagedBy[from] += used;
				}
			}
			totalDamage += used;
		}
		
        // Both branches restart the coroutine, so a new slowing hit resets the five-second window
        // instead of stacking a second one.
        if (type == InvEffect.Identifier.SlowDown)
        {
	        if (inSlow)
	        {
		        StopCoroutine("SlowDownEffect");
		        StartCoroutine("SlowDownEffect");
	        }
	        else
	        {
		        inSlow = true;
		        StopCoroutine("SlowDownEffect");
		        StartCoroutine("SlowDownEffect");
	        }
        }

        if (transform.name == "DragonLord(Clone)" && doubleDamage)
        {
	        adj *= 2f;
        }
			
		// The DragonLord checks its summon thresholds after every hit that gets through, using the
		// health left after this one.
		AddjustCurrentHealth(adj);
		if (transform.name == "DragonLord(Clone)")
		{
			DragonLordSummon();
		}
	}
	
	// This function is to be called when any health adjustments are made
	public override void AddjustCurrentHealth(float adj)
	{
		// Do not adjust the health or draw damages if this object is disabled
		if(gameObject.activeInHierarchy && !killed) 
		{
			curHealth += adj;
			
			GameObject lable;
			
			// Labels come from a pool and are only made while the mesh is being rendered and the
			// amount is non-zero.
			if(this.meshWillRender.nowIsRender && adj != 0f)
			{
				lable = LabelObjPool.GetLabelObjPool.CreateLabelFromPool(LabelObjPool.LabelType.Normal);
				if (lable)
				{
					// The label faces the same way as the active camera, the third-person camera
					// or the main camera, so it reads flat on screen.
					if (GameSettings.ThirdPersonView)
					{
						lable.transform.forward = GameObject.FindWithTag("Player").transform.Find("ThirdPersonView/ThirdCamera").forward;
					}
					else
					{
						lable.transform.forward = Camera.main.transform.forward;
					}
					lable.transform.position = new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y, 
						this.transform.position.z + Random.Range(-0.5f, 0.5f));
					lable.transform.parent = this.transform;
					if (adj < 0.0f)
					{
						// Damage is floored, so -7.5 shows as "-8". The colour follows the last
						// damage type, with red for anything not listed.
						lable.SendMessage("SetLable", Mathf.FloorToInt(adj).ToString(), SendMessageOptions.DontRequireReceiver);
						if (effected == InvEffect.Identifier.FireMagic)
						{
							lable.SendMessage("SetColor", new Color(1, 1, 0), SendMessageOptions.DontRequireReceiver);
						} else if (effected == InvEffect.Identifier.IceMagic)
						{
							lable.SendMessage("SetColor", new Color(0, 1, 1), SendMessageOptions.DontRequireReceiver);
						} else if (effected == InvEffect.Identifier.EarthMagic)
						{
							lable.SendMessage("SetColor", new Color(0.39f, 0.24f, 0), SendMessageOptions.DontRequireReceiver);
						} else if (effected == InvEffect.Identifier.DarkMagic)
						{
							lable.SendMessage("SetColor", new Color(0, 0, 0), SendMessageOptions.DontRequireReceiver);
						} else if (effected == InvEffect.Identifier.LightningMagic)
						{
							lable.SendMessage("SetColor", new Color(1, 1, 1), SendMessageOptions.DontRequireReceiver);
						} else if (effected == InvEffect.Identifier.PoisonDamage)
						{
							lable.SendMessage("SetColor", new Color(0, 0.27f, 0), SendMessageOptions.DontRequireReceiver);
						} else
						{
							lable.SendMessage("SetColor", Color.red, SendMessageOptions.DontRequireReceiver);
						}
						lable.SendMessage("OnEnableInit", SendMessageOptions.DontRequireReceiver);
					}
					else
					{
						// Heals show a half-size green label with one decimal, for example "+2.5".
						lable.transform.localScale *= 0.5f;
						lable.SendMessage("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver);
						lable.SendMessage("SetColor", Color.green, SendMessageOptions.DontRequireReceiver);
						lable.SendMessage("OnEnableInit", SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			
			if(curHealth >= maxHealth)
			{
				curHealth = maxHealth;
			}
			
			// At zero health the PhenixBoss asks its parent to spawn an egg at its whole-number
			// position.
			if (curHealth <= 0.0f && transform.name == "PhenixBoss(Clone)")
			{
				Vector3i position = new Vector3i((int)this.transform.position.x, (int)this.transform.position.y, (int)this.transform.position.z);
				transform.parent.SendMessage("SpawnEgg", position);
			}
			
			if (curHealth <= 0.0f)
			{
				// When a puppet falls, CheckInvincible runs; it acts only on the true puppet.
				if (transform.name == "AshkorePuppet(Clone)" || transform.name == "DragonPuppet(Clone)" || transform.name == "IceDragonPuppet(Clone)")
				{
					CheckInvincible ();
				}
			}

			if (curHealth <= 0.0f)
			{
				// Hydras ask their parent to spawn split heads before the normal death runs.
				if (transform.name == "Hydra(Clone)" || transform.name == "Hydra_red(Clone)" || transform.name == "Hydra_white(Clone)")
				{
					HydraSplit ();
				}
			}

			if (curHealth <= 0.0f)
			{
				var petHealth = this as PetHealth;
				if (petHealth != null)
				{
					// Purple and orange phoenix pets may turn into an egg instead of dying. When
					// PhenixChangeEgg succeeds, the mob is marked killed at 0 health and returns
					// early, which skips ActivateOnDeath and the experience share.
					if (petHealth.petType == PetNames.Type.PhenixPurple || petHealth.petType == PetNames.Type.PhenixOrange)
					{
						if (PhenixChangeEgg())
						{
							CharPrefs.Current().GetFloat(gameObject.name + " CurHealth", 0.0f);
							killed = true;
							curHealth = 0f;
							return;
						}
					}
				}
			}
			
			// Death Check
			if(curHealth <= 0.0f)
			{
			    
				// killed is set right after ActivateOnDeath, and from then on AddjustCurrentHealth
				// ignores any further change.
				ActivateOnDeath();
				killed = true;
				
				// Farm shared experience!
				if(damagedBy != null)
				{
					BehaviourController myBC = GetComponent<BehaviourController>();
					
					foreach(HealthBase dmgFrom in damagedBy.Keys)
					{
						if(dmgFrom == null)
							continue;

						// Only player and pet attackers get experience or count toward loot,
						// except on a Yuetu, where every attacker does.
						if (dmgFrom is PlayerHealth == false  && dmgFrom is PetHealth == false)
						{
							if (transform.name != "Yuetu(Clone)")
							{
								continue;
							}
						}

						// Both numbers are negative, and the divisor is the more negative of
						// -maxHealth and totalDamage, so the shares never add up to more than 1.
						// For example, with maxHealth 100, totalDamage -100 and a player total of
						// -30, the share is 0.3. If regeneration let totalDamage reach -150, the
						// same player's share would be 0.2.
						float dmgPercent = damagedBy[dmgFrom]/(-maxHealth < totalDamage ? -maxHealth : totalDamage);
						
						if(!shouldDropLoot)
						{
							shouldDropLoot = transform.name == "Yuetu(Clone)" || dmgPercent > 0.25f;
                        }
						if(myBC != null && myBC.experienceGain > 0)
						{
							// The share times the mob's experienceGain, cut to a whole number and
							// doubled under the double-experience buff. A 0.3 share of 50 gives
							// 15, or 30 with the buff.
							int curExp = (int)(dmgPercent * myBC.experienceGain);

							Experience dmgExp = dmgFrom.GetComponent<Experience>();
							PetExperience dmgPetExp = dmgFrom.GetComponent<PetExperience>();
							if(dmgExp != null)
							{
								curExp *= PlayerBuff.Instance.HaveDBLExpBuff()? 2 : 1;
								dmgExp.AddjustCurrentExperience(curExp);
							} else if (dmgPetExp != null)
							{
								curExp *= PlayerBuff.Instance.HaveDBLExpBuff()? 2 : 1;
								dmgPetExp.AddjustCurrentExperience(curExp);
							}
						}
					}
				}
			}
			UpdateBars();
		}
	}
	
	/// <summary>
	/// Finds the quick slot whose item name matches this pet through MatchName, then shows health
	/// as a green fill fraction and a whole-number label. It does nothing for mobs that aren't
	/// pets.
	/// </summary>
	public void UpdateDurabilityBars()
	{
		if (GetComponent<BehaviourController>().mobType != BehaviourController.MobType.Pet)
		{
			return;
		}
		
		string petName = this.transform.name.Replace("(Clone)", string.Empty);
		
		// Find the corresponding gui object for the item and update it
		Transform quickSlotRoot = GameObject.FindWithTag("UIRoot2D").transform.Find("PlayerHUD/Panel/QuickSlots/Transform");
		
		foreach (Transform childTR in quickSlotRoot)
		{
			if (childTR.GetComponent<UIQuickStorageSlot>() != null)
			{
				UIQuickStorageSlot qss = childTR.GetComponent<UIQuickStorageSlot>();
				if (MatchName(qss.itemNameStr, petName))
				{
					UIFilledSprite durabilityFore = qss.durabilityBar.transform.Find("Foreground").GetComponent<UIFilledSprite>();
					durabilityFore.GetComponent<UIFilledSprite>().spriteName = "SetButtonSqareSlf";
					durabilityFore.fillAmount = (curHealth / maxHealth);
					durabilityFore.color = Color.green;
					qss.durabilityLabel.text = ((int)curHealth).ToString();
					qss.durabilityLabel.gameObject.SetActive(true);
					qss.durabilityBar.SetActive(true);
				}
			}
		}
		
	}

	/// <summary>
	/// Stops the once-per-second refresh started in Start, then hides the bar and clears the label
	/// on the matching quick slot.
	/// </summary>
	public void ClearDurabilityBars()
	{
		if (GetComponent<BehaviourController>().mobType != BehaviourController.MobType.Pet)
		{
			return;
		}
		CancelInvoke ("UpdateDurabilityBars");
		string petName = this.transform.name.Replace("(Clone)", string.Empty);
		
		// Find the corresponding gui object for the item and update it
		Transform quickSlotRoot = GameObject.FindWithTag("UIRoot2D").transform.Find("PlayerHUD/Panel/QuickSlots/Transform");
		
		foreach (Transform childTR in quickSlotRoot)
		{
			if (childTR.GetComponent<UIQuickStorageSlot>() != null)
			{
				UIQuickStorageSlot qss = childTR.GetComponent<UIQuickStorageSlot>();
				if (MatchName(qss.itemNameStr, petName))
				{
					qss.durabilityBar.SetActive(false);
					qss.durabilityLabel.text = string.Empty;
					qss.durabilityLabel.gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Pairs a quick-slot item name with a pet prefab name that has "(Clone)" removed. Both must
	/// match exactly, so a pet with no entry here never gets a durability bar.
	/// </summary>
	public bool MatchName(string loot, string prefab)
	{
		if ((loot == "Dragon Soul" && prefab == "Drako") ||
		    (loot == "Spider Soul" && prefab == "Arachy") ||
		    (loot == "Cat Soul" && prefab == "Perseus") ||
		    (loot == "Dog Soul" && prefab == "Slinki") ||
		    (loot == "Alien Dog Soul" && prefab == "Gontar") ||
		    (loot == "Snowman" && prefab == "Snowman") ||
		    (loot == "Phenix Soul_White" && prefab == "Phenix_White") ||
		    (loot == "Phenix Soul_Blue" && prefab == "Phenix_Blue") ||
		    (loot == "Phenix Soul_Purple" && prefab == "Phenix_Purple") ||
		    (loot == "Phenix Soul_Orange" && prefab == "Phenix_Orange")||
		    (loot == "Lava Dragon Soul" && prefab == "LavaDragon")	||
		    (loot == "Mech Pet" && prefab == "Mech") ||
		    (loot == "Rabbit Soul" && prefab == "Rabbit"))
		{
			return true;
		}

		return false;
	}
	
	// Updates the health bars according to the player's current health
	public void UpdateBars()
	{
		if(barObject != null && hpLabel != null)
		{
			// Set the lable color
			if(curHealth >= maxHealth * 0.66f) 
			{
				hpLabel.color = goodHealthLvl;
			} else if(curHealth > maxHealth * 0.33f && curHealth < maxHealth * 0.66f)
			{
				hpLabel.color = normalHealthLvl;
			} else
			{
				hpLabel.color = lowHealthLvl;
			}
			
			if(barObject != null)
			{
				// Negative health is raised to zero here so the slider and the text never show
				// values below zero.
				if(curHealth <= 0)
				{
					curHealth = 0;
				}
					
				barObject.value = (curHealth / maxHealth);
				// These pets show a fixed text in place of numbers, matching the hit filter in
				// Attacked.
				if (transform.name == "Perseus(Clone)" || transform.name == "Slinki(Clone)" || transform.name == "Rabbit(Clone)")
				{
					hpLabel.text = "免疫伤害";
				}
				else
				{
					hpLabel.text = Mathf.FloorToInt(curHealth) + "/" + Mathf.FloorToInt(maxHealth);
				}
				
				// Positions the damage bar
				if(damageBar != null)
				{
					Vector3 damagePos = damageBar.transform.localPosition;
					damagePos.x = barObject.transform.localScale.x * -0.5f;
						
					damageBar.transform.localPosition = damagePos;
				}

				// Timed damage updates
				if(totalTimedDamage > 0)
				{
					if (this.curEffected != effected)
					{
						if (effected == InvEffect.Identifier.PoisonDamage)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.poisonDamagePrefab);
							curEffected = effected;
						}else if(effected == InvEffect.Identifier.FireMagic)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.fireDamagePrefab);
							curEffected = effected;
						}else if(effected == InvEffect.Identifier.AcidDamage)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.fireDamagePrefab);
							curEffected = effected;
						}else if(effected == InvEffect.Identifier.AllergyDamage)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.poisonDamagePrefab);
							curEffected = effected;
						}
						else if(effected == InvEffect.Identifier.DarkMagic)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.darkDamagePrefab);
							curEffected = effected;
						}
						else if(effected == InvEffect.Identifier.IceMagic)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.iceDamagePrefab);
							curEffected = effected;
						}
						else if(effected == InvEffect.Identifier.LightningMagic)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.lightingDamagePrefab);
							curEffected = effected;
						}else if(effected == InvEffect.Identifier.Magic)
						{
							ClearEffectParticles();
							AddEffectParticles(MasterDatabase.instance.mobManager.magicDamagePrefab);
							curEffected = effected;
						}									
					}
				} else
				{
					// Resetting curEffected to ACTION_TYPES makes the next timed effect attach its
					// particles again, even if it is the same type as before.
					ClearEffectParticles();
					curEffected = InvEffect.Identifier.ACTION_TYPES;
				}
			}
		}
		// Runs even when the health bar is missing, so pet quick slots stay current.
		if (GetComponent<BehaviourController>().mobType == BehaviourController.MobType.Pet)
			{
				UpdateDurabilityBars();
			}
		
	}

	/// <summary>
	/// Disabling a pet hides its quick-slot bar. Disabling a puppet has the same effect as its
	/// defeat through CheckInvincible.
	/// </summary>
	void OnDisable()
	{
		if (GetComponent<BehaviourController>().mobType == BehaviourController.MobType.Pet)
			{
				ClearDurabilityBars();
			}
		
		if (transform.name == "AshkorePuppet(Clone)" || transform.name == "DragonPuppet(Clone)" || transform.name == "IceDragonPuppet(Clone)")
		{
			CheckInvincible();
		}

	}

	
	
	/// <summary>
	/// Adds a particle effect to a health bar to signify the mob is taking damage
	/// </summary>
	/// <param name="prefab">
	/// A <see cref="GameObject"/>
	/// </param>
	public void AddEffectParticles(GameObject prefab) 
	{
		
		damageParticlesPrefab = (GameObject)Instantiate(prefab, transform.position, transform.rotation);
		damageParticlesPrefab.transform.parent = gameObject.transform;
	}
	
	public void ClearEffectParticles()
	{

		if(damageParticlesPrefab != null) 
		{
			Destroy(damageParticlesPrefab);
		}
		
	}
	
	// Handles when the mob dies, used particularly for spawners
	public virtual void NotifyDeath(bool isPlayer)
	{
		
		var prefabName = this.gameObject.name;
		prefabName = prefabName.Replace("(Clone)", string.Empty);
		
		if (objSpawn != null)
		{
			objSpawn.BroadcastMessage("killEnemy", SpawnerID);
		}

		CharacterController controller = this.GetComponent<CharacterController>();
		if (controller != null)
		{
			controller.enabled = false; // Can't destroy if it's attached to the CC
		}

		if (shouldDropLoot)
		{
			DropLoot ();
			MasterDatabase.instance.OnKilled(this.mobID, this.lastItemHitBy);
		}
		Analytics.LogEvent("Kill Enemy", "type:" + prefabName);
	}
	
	// This merely sets the mob name for the enemy to search for on death
	private void setName(int sName)
	{
		SpawnerID = sName;
    }

	public void setID(byte id)
	{
        mobID = id;
	}
	
	// Spawns a random amount of loot from an array of possible loot drops
	private void DropLoot()
	{
		foreach(LootDrop itemDrop in loot)
		{
			if(itemDrop.prefab != null && UnityEngine.Random.value < itemDrop.probability)
			{
				if (itemDrop.mode != TerrainLoader.GlobalPersistence.Mode && !(itemDrop.mode == WorldMode.Easy && TerrainLoader.GlobalPersistence.Mode == WorldMode.Hardcore) )
				{
					continue;
				}
				if (itemDrop.isFestival)
				{
					if (LDUtil.festivalDrop == null || !LDUtil.festivalDrop.DuringFestival())
					{
						continue;
					}
				}
				
				// An integer Random.Range excludes the upper end, so this gives 1 to count - 1, or
				// 1 when count is 1.
				int quantToSpawn = UnityEngine.Random.Range(1, itemDrop.count);
				// Under the double-luck buff, two separate items are spawned, each with the same
				// rolled quantity.
				if (PlayerBuff.Instance.HaveDBLLuckBuff())
				{
					for (int i = 0; i < 2; i++)
					{
						GameObject droppedItem = (GameObject)Instantiate(itemDrop.prefab, transform.position + (UnityEngine.Random.insideUnitSphere * 0.3f), transform.rotation);
						InvBaseItem targetItem = null;
						// If the loot is a pickupable container display its name
						// Otherwise just find and use the InvBaseItem as normal
						if (targetItem == null)
						{
							// Any mob whose name contains "Dye" maps to the "Dye" item; otherwise
							// the item is looked up by prefab name. If the lookup finds nothing,
							// the spawned object gets no count and no pickup flag.
							if (this.gameObject.name.Contains("Dye"))
							{
								targetItem = InvDatabase.FindByName("Dye");
							} else
							{
								targetItem = InvDatabase.FindByName(itemDrop.prefab.name);
							}
						}

						if (targetItem != null)
						{
							if (targetItem.durability == 1)
							{
								droppedItem.SendMessage("SetCount", quantToSpawn);
								Dbg.DEBUG_MSG("掉的不是装备");
							}
							else
							{
								// Items with durability other than 1 get quantity × durability × a
								// roll from 30 to 79, divided by 100 in integer math. For example,
								// 2 × 100 × 50 / 100 gives 100.
								droppedItem.SendMessage("SetCount",
									quantToSpawn * targetItem.durability * UnityEngine.Random.Range(30, 80) / 100);
								Dbg.DEBUG_MSG("掉的是装备");
							}
							droppedItem.SendMessage("SetPickup", true);
						}
					}
				}
				else
				{
					GameObject droppedItem = (GameObject)Instantiate(itemDrop.prefab, transform.position + (UnityEngine.Random.insideUnitSphere * 0.3f), transform.rotation);
					InvBaseItem targetItem = null;
					// If the loot is a pickupable container display its name
					// Otherwise just find and use the InvBaseItem as normal
					if (targetItem == null)
					{
						if (this.gameObject.name.Contains("Dye"))
						{
							targetItem = InvDatabase.FindByName("Dye");
						} else
						{
							targetItem = InvDatabase.FindByName(itemDrop.prefab.name);
						}
					}

					if (targetItem != null)
					{
						if (targetItem.durability == 1)
						{
							droppedItem.SendMessage("SetCount", quantToSpawn);
							Dbg.DEBUG_MSG("掉的不是装备");
						}
						else
						{
							droppedItem.SendMessage("SetCount",
								quantToSpawn * targetItem.durability * UnityEngine.Random.Range(30, 80) / 100);
							Dbg.DEBUG_MSG("掉的是装备");
						}
						droppedItem.SendMessage("SetPickup", true);
					}
				}
			}
		}
		
		List<LootDrop> commonLoot = MasterDatabase.instance.mobManager.commonLoot;
		foreach (LootDrop itemDrop in commonLoot)
		{
			if (itemDrop.prefab != null && UnityEngine.Random.value < itemDrop.probability)
			{
				if (itemDrop.mode != TerrainLoader.GlobalPersistence.Mode && !(itemDrop.mode == WorldMode.Easy && TerrainLoader.GlobalPersistence.Mode == WorldMode.Hardcore) )
				{
					continue;
				}
				if (itemDrop.isFestival)
				{
					if (LDUtil.festivalDrop == null || !LDUtil.festivalDrop.DuringFestival())
					{
						continue;
					}
				}

				int quantToSpawn = UnityEngine.Random.Range(1, itemDrop.count);
				if (PlayerBuff.Instance.HaveDBLLuckBuff())
				{
					for (int i = 0; i < 2; i++)
					{
						GameObject droppedItem = (GameObject)Instantiate(itemDrop.prefab,
							transform.position + (UnityEngine.Random.insideUnitSphere * 0.3f), transform.rotation);
						InvBaseItem targetItem = null;
						// If the loot is a pickupable container display its name
						// Otherwise just find and use the InvBaseItem as normal
						if (targetItem == null)
						{
							if (this.gameObject.name.Contains("Dye"))
							{
								targetItem = InvDatabase.FindByName("Dye");
							}
							else
							{
								targetItem = InvDatabase.FindByName(itemDrop.prefab.name);
							}
						}

						if (targetItem != null)
						{
							if (targetItem.durability == 1)
							{
								droppedItem.SendMessage("SetCount", quantToSpawn);
								Dbg.DEBUG_MSG("掉的不是装备");
							}
							else
							{
								droppedItem.SendMessage("SetCount",
									quantToSpawn * targetItem.durability * UnityEngine.Random.Range(30, 80) / 100);
								Dbg.DEBUG_MSG("掉的是装备");
							}

							droppedItem.SendMessage("SetPickup", true);
						}
					}
				}
				else
				{
					GameObject droppedItem = (GameObject)Instantiate(itemDrop.prefab,
						transform.position + (UnityEngine.Random.insideUnitSphere * 0.3f), transform.rotation);
					InvBaseItem targetItem = null;
					// If the loot is a pickupable container display its name
					// Otherwise just find and use the InvBaseItem as normal
					if (targetItem == null)
					{
						if (this.gameObject.name.Contains("Dye"))
						{
							targetItem = InvDatabase.FindByName("Dye");
						}
						else
						{
							targetItem = InvDatabase.FindByName(itemDrop.prefab.name);
						}
					}

					if (targetItem != null)
					{
						if (targetItem.durability == 1)
						{
							droppedItem.SendMessage("SetCount", quantToSpawn);
							Dbg.DEBUG_MSG("掉的不是装备");
						}
						else
						{
							droppedItem.SendMessage("SetCount",
								quantToSpawn * targetItem.durability * UnityEngine.Random.Range(30, 80) / 100);
							Dbg.DEBUG_MSG("掉的是装备");
						}

						droppedItem.SendMessage("SetPickup", true);
					}
				}
			}
		}
		
        // Offers the parent chain a chance to drop a ticket; a missing receiver is not an error.
        SendMessageUpwards("TryDropTicket", transform, SendMessageOptions.DontRequireReceiver);
		
	}
	
    /// <summary>
    /// Returns true once it has swapped the pet for an egg: it spawns the egg effect above the pet,
    /// hands the pet over, starts its coroutine, saves the time per pet name and hides the pet.
    /// Another swap is allowed only once at least sixteen whole minutes have passed since the saved
    /// time, for example at 16m but not at 15m59s, or after an hour or more.
    /// </summary>
    private bool PhenixChangeEgg()
    {
		
		string eggTime = CharPrefs.Current().GetString(this.gameObject.name + "_changeEeg");
		if (string.IsNullOrEmpty(eggTime))
		{
			GameObject changeEgg = Instantiate(changeEggEffect, this.gameObject.transform.position + Vector3.up * 0.8f, Quaternion.identity) as GameObject;
			var changeEggControl = changeEgg.GetComponent<PhenixChangeEgg>();
			changeEggControl.phenixPet = this.gameObject;
			changeEgg.SetActive(true);
			isChongSheng = true;
			if (changeEgg)
			{
				changeEggControl.StartCoroutine(changeEggControl.ChongSheng());
			}
			DateTime currentTime = DateTime.Now;
			CharPrefs.Current().SetString(this.gameObject.name + "_changeEeg", currentTime.ToString());
			CharPrefs.Current().Save();
			this.gameObject.SetActive(false);
			return true;
		}
		else
		{
			DateTime lastTime = DateTime.Parse(eggTime);
			if ((DateTime.Now - lastTime).Minutes > 15 || (DateTime.Now - lastTime).Hours > 0 || (DateTime.Now - lastTime).Days > 0)
			{
				GameObject changeEgg = Instantiate(changeEggEffect,  this.gameObject.transform.position + Vector3.up * 0.8f, Quaternion.identity) as GameObject;
				var changeEggControl = changeEgg.GetComponent<PhenixChangeEgg>();
				changeEggControl.phenixPet = this.gameObject;
				changeEgg.SetActive(true);
				isChongSheng = true;
				if (changeEgg)
				{
					changeEggControl.StartCoroutine(changeEggControl.ChongSheng());
				}
				DateTime currentTime = DateTime.Now;
				CharPrefs.Current().SetString(this.gameObject.name + "_changeEeg", currentTime.ToString());
				CharPrefs.Current().Save();
				this.gameObject.SetActive(false);
				return true;
			}
			else
			{
				return false;
			}
		}
    }

    /// <summary>
    /// Only works while the cave wizard exists and the player is level 9 or lower. The wizard stops
    /// being angry, and with the roll at 0–99 above 33, about two times in three, a mob at 66%
    /// health or more gains a fifth of its max. That gain is written straight to curHealth, so no
    /// label or bar update follows.
    /// </summary>
    public void PeacefulWizard()
    {
	    GameObject wizard = XinShouCunCaveSpawn.instance.mobWizard;
        if (wizard == null)
        {
	        return;
        }
	    if (PlayerHealth.instance.transform.GetComponent<Experience>().curLvl <= 9)
        {
	        wizard.GetComponent<Health>().RemoveAngry();
	        int random = UnityEngine.Random.Range(0, 10000) / 100;
	        if (curHealth >= maxHealth * 0.66f && random > 33)
	        {
		        curHealth += maxHealth * 0.2f;
	        }
        }
    }
    
    /// <summary>
    /// Counts down thirty seconds on the name label, swapping "lv 70" for the countdown. Seconds
    /// spent with the inventory window open don't count. The phoenix spawns only if the egg
    /// survived, and the egg is destroyed either way.
    /// </summary>
    private IEnumerator CheckPhenixSpawn()
    {
	    float timer = 0;
	    float countDown = 30f;
	    nameLabel.text = nameLabel.text.Replace("lv 70", countDown + "秒后复活");
	    while (timer < 30.0f)
	    {
		    yield return new WaitForSeconds(1f);
		    if (!Inventory.Instance.isWindowOpen())
		    {
			    nameLabel.text = nameLabel.text.Replace(countDown.ToString(), (countDown - 1).ToString());
			    countDown--;
			    timer += 1.0f;
		    }
	    }
	    Vector3i position = new Vector3i((int)this.transform.position.x, (int)this.transform.position.y, (int)this.transform.position.z);
	    if (!IsDead())
	    {
		    transform.parent.SendMessage("SpawnPhenix", position);
	    }
	    Destroy(gameObject);
    }
    
    
    /// <summary>
    /// Every second, hits the player for 30 within 10 units and hits each sibling under the same
    /// parent that isn't tagged Enemy for 30, with the Lava item as the source. Nothing happens
    /// while the inventory window is open.
    /// </summary>
    public void EggAttack()
    {
	    if( transform.name=="EggPhenix(Clone)"&&!Inventory.Instance.isWindowOpen())
	    {
		    GameObject player = GameObject.FindWithTag("Player");
		    InvBaseItem lava = InvDatabase.FindByName("Lava");
				
		    if(Vector3.Distance(player.transform.position, transform.position)<10f)
		    {
			    player.GetComponent<PlayerHealth>().GetAttacked(-30.0f);
			    if (eggAttackEffect != null)
			    {
				    GameObject effect = Instantiate(eggAttackEffect, new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z),player.transform.rotation) as GameObject;
			    }
					    
		    }
				
		    foreach(Transform child in transform.parent)
		    {
			    if(child!=transform && !child.CompareTag("Enemy") && Vector3.Distance(child.position, transform.position)<10f)
			    {
				    HealthBase hp = child.GetComponent<HealthBase>();
						    
				    if(hp!=null)
				    {
					    hp.Attacked(-30.0f, this, lava, InvEffect.Identifier.NormalDamage);
							    
					    if (eggAttackEffect != null)
					    {
                            GameObject effect = Instantiate(eggAttackEffect, new Vector3(child.position.x, child.position.y, child.position.z), child.rotation) as GameObject;
					    }
				    }
			    }
		    }
	    }
    }
    
    /// <summary>
    /// The thresholds are 90%, 60% and 30% of max. The else-if chain lets only one summon fire per
    /// hit, so a hit from full to 50% fires only the first, and the next hit fires the second. Each
    /// summon spawns a puppet through the parent, stops any double damage and makes the lord
    /// invincible.
    /// </summary>
    public void DragonLordSummon()
    {
	    if (curHealth < maxHealth * 0.9 && !firstSummon)
	    {
		    if (dragonSummonEffect != null)
		    {
			    GameObject effect = Instantiate(dragonSummonEffect, transform.position, transform.rotation) as GameObject;
			    effect.transform.parent = transform;
		    }

		    Vector3i position = new Vector3i((int)this.transform.position.x, (int)this.transform.position.y, (int)this.transform.position.z);
		    transform.parent.SendMessage("SpawnPuppet", position);
		    StopCoroutine("CheckDoubleDamage");
		    doubleDamage = false;
		    stateImage.SetActive(true);
		    stateLabel.text = "免疫伤害";
		    dragonLordInvincible = true;
		    firstSummon = true;
	    } else if (curHealth < maxHealth * 0.6 && !secondSummon)
	    {
		    if (dragonSummonEffect != null)
		    {
			    GameObject effect = Instantiate(dragonSummonEffect, transform.position, transform.rotation) as GameObject;
			    effect.transform.parent = transform;
		    }

		    Vector3i position = new Vector3i((int)this.transform.position.x, (int)this.transform.position.y, (int)this.transform.position.z);
		    transform.parent.SendMessage("SpawnPuppet", position);
		    StopCoroutine("CheckDoubleDamage");
		    doubleDamage = false;
		    stateImage.SetActive(true);
		    stateLabel.text = "免疫伤害";
		    dragonLordInvincible = true;
		    secondSummon = true;
	    } else if (curHealth < maxHealth * 0.3 && !thirdSummon)
	    {
		    if (dragonSummonEffect != null)
		    {
			    GameObject effect = Instantiate(dragonSummonEffect, transform.position, transform.rotation) as GameObject;
			    effect.transform.parent = transform;
		    }
		    Vector3i position = new Vector3i((int)this.transform.position.x, (int)this.transform.position.y, (int)this.transform.position.z);
		    transform.parent.SendMessage("SpawnPuppet", position);
		    StopCoroutine("CheckDoubleDamage");
		    doubleDamage = false;
		    stateImage.SetActive(true);
		    stateLabel.text = "免疫伤害";
		    dragonLordInvincible = true;
		    thirdSummon = true;
	    }
    }

    /// <summary>
    /// Does nothing unless this is the true puppet. It then ends the DragonLord's invincibility,
    /// starts a new ten-second double-damage window and kills the other two puppets by taking away
    /// all their health. Their own CheckInvincible calls then return at once unless they are also
    /// the true puppet.
    /// </summary>
    public void CheckInvincible()
    {
	    if ( truePuppet )
	    {
		    var dragonLord = transform.parent.Find("DragonLord(Clone)");
		    var ashkorePuppet = transform.parent.Find("AshkorePuppet(Clone)");
		    var dragonPuppet = transform.parent.Find("DragonPuppet(Clone)");
		    var iceDragonPuppet = transform.parent.Find("IceDragonPuppet(Clone)");
		    
		    if (dragonLord != null)
		    {
			    dragonLord.GetComponent<Health>().dragonLordInvincible = false;
			    dragonLord.GetComponent<Health>().stateImage.SetActive(false);
			    dragonLord.GetComponent<Health>().StopCoroutine("CheckDoubleDamage");
			    dragonLord.GetComponent<Health>().StartCoroutine("CheckDoubleDamage");
		    }
		    
		    if (transform.name == "AshkorePuppet(Clone)")
		    {
			    if (dragonPuppet != null)
			    {
				    dragonPuppet.GetComponent<Health>().AddjustCurrentHealth(-(dragonPuppet.GetComponent<Health>().curHealth));
			    }
			    if (iceDragonPuppet != null)
			    {
				    iceDragonPuppet.GetComponent<Health>().AddjustCurrentHealth(-(iceDragonPuppet.GetComponent<Health>().curHealth));
			    }
		    } else if (transform.name == "DragonPuppet(Clone)")
		    {
			    if (ashkorePuppet != null)
			    {
				    ashkorePuppet.GetComponent<Health>().AddjustCurrentHealth(-(ashkorePuppet.GetComponent<Health>().curHealth));
			    }
			    if (iceDragonPuppet != null)
			    {
				    iceDragonPuppet.GetComponent<Health>().AddjustCurrentHealth(-(iceDragonPuppet.GetComponent<Health>().curHealth));
			    }
		  
		    } else if (transform.name == "IceDragonPuppet(Clone)")
		    {
			    if (ashkorePuppet != null)
			    {
				    ashkorePuppet.GetComponent<Health>().AddjustCurrentHealth(-(ashkorePuppet.GetComponent<Health>().curHealth));
			    }
			    if (dragonPuppet != null)
			    {
				    dragonPuppet.GetComponent<Health>().AddjustCurrentHealth(-(dragonPuppet.GetComponent<Health>().curHealth));
			    }
		    }
	    }
    }

    /// <summary>
    /// Shows a ten-second countdown on the state label, then hides it and turns off doubling.
    /// DragonLordSummon stops this coroutine early by name.
    /// </summary>
    public IEnumerator CheckDoubleDamage()
    {
	    doubleDamage = true;
	    int time = 10;
	    stateImage.SetActive(true);
	    while (time > 0)
	    {
		    stateLabel.text = "受伤害加倍剩余时间：" + time.ToString();
		    yield return new WaitForSeconds(1.0f);
		    time--;
	    }

	    stateImage.SetActive(false);
	    doubleDamage = false;
    }
    
    /// <summary>
    /// Waits five seconds, then repeats the hint every seven seconds until truePuppet is cleared.
    /// </summary>
    private IEnumerator NotifyTruePuppet()
    {
	    yield return new WaitForSeconds(5.0f);
	    while (truePuppet)
	    {
		    Notify.Notification(T.UI(notifyTruePuppet), Color.green, 2f);
		    yield return new WaitForSeconds(7.0f);
	    }
    }

    /// <summary>
    /// Halves all five movement speeds from the cached base values for five seconds, then restores
    /// them and clears inSlow so the next slow takes the first branch in Attacked.
    /// </summary>
    private IEnumerator SlowDownEffect()
    {
	    float time = 0f;
	    motor.movement.maxForwardSpeed = maxForwardSpeed * 0.5f;
	    motor.movement.maxSidewaysSpeed = maxSidewaysSpeed * 0.5f;
	    motor.movement.maxBackwardsSpeed = maxBackwardsSpeed * 0.5f;
	    motor.swimming.swimmingSpeed = swimmingSpeed * 0.5f;
	    motor.flying.flySpeed = flyingSpeed * 0.5f;
	    while (time < 5.0f)
	    {
		    yield return new WaitForSeconds(1f);
		    time++;
	    }
	    motor.movement.maxForwardSpeed = maxForwardSpeed;
	    motor.movement.maxSidewaysSpeed = maxSidewaysSpeed;
	    motor.movement.maxBackwardsSpeed = maxBackwardsSpeed;
	    motor.swimming.swimmingSpeed = swimmingSpeed;
	    motor.flying.flySpeed = flyingSpeed;
	    inSlow = false;
	    StopCoroutine("SlowDownEffect");
    }

    /// <summary>
    /// The base Hydra splits into red and white heads. Red and white heads each split into black,
    /// blue and yellow ones. The effect is placed lower for the larger first split and is parented
    /// to the shared parent, so it outlives this head.
    /// </summary>
    private void HydraSplit()
    {
	    Vector3i position = new Vector3i((int)this.transform.position.x, (int)this.transform.position.y, (int)this.transform.position.z);
	    if (transform.name == "Hydra(Clone)")
	    {
		    transform.parent.SendMessage("SpawnHydraRed", position);
		    transform.parent.SendMessage("SpawnHydraWhite", position);

		    if (hydraSplitEffect != null)
		    {
			    GameObject effect = Instantiate(hydraSplitEffect,
				    new Vector3(transform.position.x, transform.position.y - 2.5f, transform.position.z), transform.rotation) as GameObject;
			    effect.transform.parent = transform.parent;
		    }
	    }

	    if (transform.name == "Hydra_red(Clone)" || transform.name == "Hydra_white(Clone)")
	    {
		    transform.parent.SendMessage("SpawnHydraBlack", position);
		    transform.parent.SendMessage("SpawnHydraBlue", position);
		    transform.parent.SendMessage("SpawnHydraYellow", position);
		    if (hydraSplitEffect != null)
		    {
			    GameObject effect = Instantiate(hydraSplitEffect,
				    new Vector3(transform.position.x, transform.position.y - 1.5f, transform.position.z), transform.rotation) as GameObject;
			    effect.transform.parent = transform.parent;
		    }
	    }
    }
	
	//Loot Structure
	[System.Serializable]
	public class LootDrop
	{
		/// <summary>
		/// The world mode this drop belongs to; DropLoot also lets Easy entries drop in Hardcore
		/// worlds.
		/// </summary>
		public GameObject prefab;
		public WorldMode mode;
		/// <summary>
		/// The exclusive upper bound of the rolled quantity; 1 always gives a quantity of 1.
		/// </summary>
		public int count = 1;
		public bool isFestival;
		/// <summary>
		/// Compared with UnityEngine.Random.value, so 0.25 drops about a quarter of the time.
		/// </summary>
		public float probability = 1.0f;
	}
}
