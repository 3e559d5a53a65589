/*
 * Defines item effects and turns them into game actions: an InvEffect carries an id, a Modifier,
 * an amount and a duration, and Apply dispatches on the id. The outcomes are instant damage or
 * healing, timed damage, temporary or permanent attribute changes, hunger changes, player buffs,
 * area damage, block destruction or a slow-motion effect. Timed behaviour runs as coroutines
 * started on the target's HealthBase or PlayerHealth, so it lasts only as long as that component
 * runs. InvEffectTimed is the shared base for running effects: subclasses poll its stop flag,
 * which Deactivate sets, and report their end through OnComplete.
 */
using UnityEngine;

[System.Serializable]
public class InvEffect
{
	/// <summary>
	/// The upper-case members mark groups, and the explicit values restart numbering after them, so
	/// HealthMagic is 26 and the buff members run from 126 to 129.
	/// </summary>
	public enum Identifier : byte
	{
		None,
		DAMAGE_TYPES,
		NormalDamage,
		FireMagic,
		EarthMagic,
		LightningMagic,
		DarkMagic,
		PoisonDamage,
		AcidDamage,
		HealingMagic,
		SwordDamage,
		BowDamage,
		GunDamage,
		Magic,
		RadialDamage,
		AllergyDamage,
		IceMagic,
		SlowDown,
		ATTRIBUTE_TYPES = 25,
		HealthMagic,
		HealthRegenMagic,
		ManaMagic,
		ManaRegenMagic,
		BreathMagic,
		HungerMagic,
		Armor,
		BreathRegenMagic,
		SKILL_TYPES = 50,
		Speed,
		FlySpeed,
		SwimSpeed,
		LootDistance,
		JumpHeight,
		ACTION_TYPES = 75,
		SlowTime,
		Explode,
		MISC_TYPES = 100,
		Energy,
		Gravity,
		WaterGravity,
		BUFF_TYPES = 125,
		DBLSpeedTime,
		DBLExp,
		DBLLuck,
		DBLStrength,
		MAX_TYPES = 0xFF
	}

	/// <summary>
	/// Added uses amount as a flat value; Percent treats amount as a fraction of a maximum (max
	/// health, max hunger or a scaled attribute's maxValue) in the branches that check it.
	/// </summary>
	public enum Modifier : byte { Added, Percent }

	public Identifier id;
	public Modifier modifier;
	public float amount;
	public float duration;

	//tick in seconds damage/attack speed
	public static float tick = 1 / 1f;

	/// <summary>
	/// Packs the id into the low seven bits and the modifier into the top bit, so Percent adds 128:
	/// FireMagic (3) gives 3 with Added and 131 with Percent. InvEquipment.RefreshStat decodes keys
	/// with the same layout.
	/// </summary>
	public static byte GetKey(Identifier id, Modifier mod) { return (byte)((byte)id + ((byte)mod << 7)); }

	/// <summary>
	/// When the user has PlayerHealth, the user's maxValue for the given stat is added to amount
	/// before scaling by modifier. For example, amount 5 with a SwordDamage maxValue of 10 and the
	/// default modifier -1 gives -15; without PlayerHealth it gives -5. A positive modifier heals
	/// instead.
	/// </summary>
	void ApplyDamageStat(GameObject user, GameObject target, InvBaseItem hitBy, InvStat.Identifier id, float modifier = -1)
	{
		PlayerHealth playerHealth = user.GetComponent<PlayerHealth>();
		if (playerHealth != null)
			ApplyDamage(user, target, hitBy,
				modifier * (amount + playerHealth.attributes[id].maxValue), duration);
		else
			ApplyDamage(user, target, hitBy, modifier * amount, duration);
	}

	/// <summary>
	/// Damage kinds pass a negated amount so health goes down, while HealthMagic passes amount
	/// unchanged to heal. RadialDamage and Explode have no case here and need the overload that
	/// takes a location.
	/// </summary>
	public void Apply(GameObject user, GameObject target, InvBaseItem hitBy)
	{
		switch (id)
		{
			case Identifier.FireMagic:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			case Identifier.IceMagic:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			case Identifier.EarthMagic:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			case Identifier.LightningMagic:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			case Identifier.DarkMagic:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			case Identifier.Magic:
				ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
				break;
			case Identifier.PoisonDamage:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			case Identifier.NormalDamage:
			case Identifier.AcidDamage:
			case Identifier.AllergyDamage:
				ApplyDamage(user, target, hitBy, -amount, duration);
				break;
			// Uses the same MagicDamage lookup as Magic, but with modifier +1, so the result is
			// added to the target's health.
			case Identifier.HealingMagic:
				ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, 1f);
				break;
			case Identifier.SwordDamage:
				ApplyDamageStat(user, target, hitBy, InvStat.Identifier.SwordDamage);
				break;
			case Identifier.BowDamage:
				ApplyDamageStat(user, target, hitBy, InvStat.Identifier.BowDamage);
				break;
			case Identifier.GunDamage:
				ApplyDamageStat(user, target, hitBy, InvStat.Identifier.GunDamage);
				break;
			case Identifier.HealthMagic:
				ApplyDamage(user, target, hitBy, amount, duration);
				break;
			case Identifier.HealthRegenMagic:
				ApplyAttribute(user, target, InvStat.Identifier.HealthRegen, amount, duration);
				break;
			case Identifier.ManaMagic:
				ApplyAttributeScaled(user, target, InvStat.Identifier.Mana, amount, duration);
				break;
			case Identifier.ManaRegenMagic:
				ApplyAttribute(user, target, InvStat.Identifier.ManaRegen, amount, duration);
				break;
			case Identifier.BreathMagic:
				ApplyAttributeScaled(user, target, InvStat.Identifier.Breath, amount, duration);
				break;
			case Identifier.BreathRegenMagic:
				ApplyAttribute(user, target, InvStat.Identifier.BreathRegen, amount, duration);
				break;
			case Identifier.HungerMagic:
				Hunger hunger = target.GetComponent<Hunger>();
				if (hunger == null)
					break;
				// Percent scales by maxHunger: amount 0.2 with maxHunger 100 adjusts hunger by 20.
				if (modifier == Modifier.Added)
					hunger.AddjustCurrentHunger(amount);
				else
					hunger.AddjustCurrentHunger(hunger.maxHunger * amount);
				break;
			case Identifier.Armor:
				ApplyAttribute(user, target, InvStat.Identifier.Armor, amount, duration);
				break;
			case Identifier.Speed:
				break;
			case Identifier.FlySpeed:
				break;
			case Identifier.SwimSpeed:
				break;
			case Identifier.LootDistance:
				break;
			case Identifier.JumpHeight:
				break;
			// Only one slow-time effect is kept per target. The existing one is told to stop
			// before the new one starts, and its StopEffect then leaves timeScale alone because
			// the new instance has become the current one.
			case Identifier.SlowTime:
				HealthBase healthSlow = target.GetComponent<HealthBase>();
				InvEffectTimed effSlow = healthSlow.FindTimedEffect(this);
				if (effSlow != null)
					(effSlow as InvEffectSlowTime).Deactivate();
				healthSlow.AddTimedEffect(new InvEffectSlowTime(this, healthSlow));
				break;
			// Buff ids are offsets from BUFF_TYPES: DBLSpeedTime is 1, DBLExp 2, DBLLuck 3 and
			// DBLStrength 4. The buff goes to the PlayerBuff singleton whatever user and target
			// are.
			case Identifier.DBLExp:
				AddUserBuff(user, target, (byte)((byte)Identifier.DBLExp - (byte)Identifier.BUFF_TYPES), duration);
				break;
			case Identifier.DBLSpeedTime:
				AddUserBuff(user, target, (byte)((byte)Identifier.DBLSpeedTime - (byte)Identifier.BUFF_TYPES), duration);
				break;
			case Identifier.DBLLuck:
				AddUserBuff(user, target, (byte)((byte)Identifier.DBLLuck - (byte)Identifier.BUFF_TYPES), duration);
				break;
			case Identifier.DBLStrength:
				AddUserBuff(user, target, (byte)((byte)Identifier.DBLStrength - (byte)Identifier.BUFF_TYPES), duration);
				break;
			case Identifier.Energy:
				break;
			case Identifier.Gravity:
				break;
			case Identifier.WaterGravity:
				break;
		}
	}

	protected void AddUserBuff(GameObject users, GameObject target, byte buffId, float duration)
	{
		PlayerBuff.Instance.AddBuff(buffId, duration);
	}

	/// <summary>
	/// For hits with a world position, RadialDamage uses duration as the radius and Explode uses
	/// duration rounded down as the block radius. Every other id falls through to the plain Apply.
	/// </summary>
	public void Apply(GameObject user, GameObject target, InvBaseItem hitBy, Vector3 location)
	{
		switch (id)
		{
			case Identifier.RadialDamage:
				ApplyRadialDamage(user, hitBy, location, duration, -amount);
				break;
			case Identifier.Explode:
				DestroyBlocks(location, Mathf.FloorToInt(duration));
				break;
			default:
				Apply(user, target, hitBy);
				break;
		}
	}

	/// <summary>
	/// Does nothing unless both user and target have a HealthBase. A positive duration hands the
	/// whole damage to InvEffectTimedDamage, which spreads it over the duration; the Percent
	/// scaling by max health applies only on the instant path.
	/// </summary>
	void ApplyDamage(GameObject user, GameObject target, InvBaseItem hitBy, float damage, float duration = 0)
	{
		HealthBase healthFrom = user.GetComponent<HealthBase>();
		if (healthFrom == null)
			return;
		HealthBase health = target.GetComponent<HealthBase>();
		if (health == null)
			return;
		if (duration > 0f)
		{
			health.AddTimedEffect(new InvEffectTimedDamage(this, damage, health, healthFrom, hitBy));
		}
		else
		{
			// Percent example: damage -0.1 on a target with max health 200 attacks for -20.
			if (modifier == Modifier.Added)
				health.Attacked(damage, healthFrom, hitBy, id);
			else
				health.Attacked(damage * health.GetMaxHealth(), healthFrom, hitBy, id);
		}
	}

	/// <summary>
	/// Measures distance to the closest point of each collider's bounds, skips colliders without
	/// HealthBase and reports every hit as NormalDamage whatever the effect's id.
	/// </summary>
	void ApplyRadialDamage(GameObject user, InvBaseItem hitBy, Vector3 location, float radius, float damage)
	{
		HealthBase from = user.GetComponent<HealthBase>();
		bool isPlayerHit = from != null && from is PlayerHealth;
		// Get nearby npcs
		Collider[] nearbyColliders = Physics.OverlapSphere(location, radius);
		foreach (Collider collider in nearbyColliders)
		{
			// Get closest point to all colliders and work out damage
			Vector3 closestPoint = collider.ClosestPointOnBounds(location);
			float distance = Vector3.Distance(closestPoint, location);
			// Falloff is linear: with radius 4 and damage -20, a collider 1 unit away takes -15
			// and one at 4 units or beyond takes 0.
			float hitDamage = (1f - Mathf.Clamp01(distance / radius)) * damage;
			// Find npc health base
			HealthBase health = collider.GetComponent<HealthBase>();
			if (health == null)
				continue;
			health.Attacked(hitDamage, from, hitBy, Identifier.NormalDamage);
		}
	}

	/// <summary>
	/// Affects only targets with PlayerHealth and changes the current value, not the maximum. The
	/// timed path adds amount as a flat value regardless of modifier and removes it after duration.
	/// The instant Percent path adds a share of maxValue, so 0.5 of 50 adds 25.
	/// </summary>
	void ApplyAttributeScaled(GameObject user, GameObject target, InvStat.Identifier attribute, float amount,
		float duration)
	{
		PlayerHealth health = target.GetComponent<PlayerHealth>();
		if (health != null)
		{
			CharacterAttributeScaled attr = health.attributes.GetScaled(attribute);
			if (duration > 0f)
				health.StartCoroutine(ApplyAttributeScaledTimed(attr));
			else if (modifier == Modifier.Added)
				attr.value += amount;
			else
				attr.value += amount * attr.maxValue;
		}
	}

	/// <summary>
	/// Reads amount and duration from this effect rather than from arguments. It runs on the
	/// target's PlayerHealth, so if that component is destroyed or its object deactivated during
	/// the wait, the subtraction does not run.
	/// </summary>
	System.Collections.IEnumerator ApplyAttributeScaledTimed(CharacterAttributeScaled attr)
	{
		attr.value += amount;
		yield return new WaitForSeconds(duration);
		attr.value -= amount;
	}

	/// <summary>
	/// Timed calls raise maxValue for the duration; instant calls raise baseMaxValue permanently,
	/// truncating amount to an int (2.7 adds 2). Modifier is not consulted.
	/// </summary>
	void ApplyAttribute(GameObject user, GameObject target, InvStat.Identifier attribute, float amount, float duration)
	{
		PlayerHealth health = target.GetComponent<PlayerHealth>();
		if (health != null)
		{
			CharacterAttribute attr = health.attributes[attribute];
			if (duration > 0f)
				health.StartCoroutine(ApplyAttributeTimed(attr));
			else
				attr.baseMaxValue += (int)amount;
		}
	}

	System.Collections.IEnumerator ApplyAttributeTimed(CharacterAttribute attr)
	{
		attr.maxValue += amount;
		yield return new WaitForSeconds(duration);
		attr.maxValue -= amount;
	}

	/// <summary>
	/// Replaces a roughly spherical set of blocks, centred on the floored location, in one Modify
	/// call; flooring turns an x of -0.5 into -1.
	/// </summary>
	void DestroyBlocks(Vector3 location, int radius)
	{
		int X = Mathf.FloorToInt(location.x);
		int Y = Mathf.FloorToInt(location.y);
		int Z = Mathf.FloorToInt(location.z);

		// Keys are compared with Vector3iEqualityComparer, and each offset is visited once, so Add
		// never meets a duplicate key.
		System.Collections.Generic.Dictionary<Syravia.MathLib.Vector3i, Syravia.Terrain.chunk.Block> buildingBlock =
			new System.Collections.Generic.Dictionary<Syravia.MathLib.Vector3i, Syravia.Terrain.chunk.Block>(
				new Syravia.MathLib.Vector3iEqualityComparer());

		// Offsets whose squared length is below radius² + 2 are kept. With radius 1 the limit is
		// 3, so the centre, 6 face neighbours and 12 edge neighbours are cleared, but not the 8
		// corners: 19 blocks. Radius 0 clears only the centre.
		int r = radius * radius + 2;

		for (int x = -radius; x <= radius; x++)
		for (int y = -radius; y <= radius; y++)
		for (int z = -radius; z <= radius; z++)
		{
			if (new Vector3(x, y, z).sqrMagnitude < r)
			{
				buildingBlock.Add(new Syravia.MathLib.Vector3i(x + X, y + Y, z + Z),
					new Syravia.Terrain.chunk.Block(Syravia.Terrain.chunk.BlockTypes.None));

				// Beds go through removeBed before the batched Modify turns their cells into
				// BlockTypes.None.
				if (MasterDatabase.instance.terrain.world[new Syravia.MathLib.Vector3i(x + X, y + Y, z + Z)].type.id ==
					Syravia.Terrain.chunk.BlockTypes.Bed.id)
				{
					MasterDatabase.instance.terrain.world.removeBed(new Syravia.MathLib.Vector3i(x + X, y + Y, z + Z));
				}
			}
		}

		MasterDatabase.instance.terrain.world.Modify(buildingBlock);
	}
}

/// <summary>
/// Subclasses start their own coroutine, poll _stopEffect and clear it when they react, then call
/// ActivateComplete when they finish so that OnComplete listeners run.
/// </summary>
public class InvEffectTimed
{
	public InvEffect effect;
	protected bool _isActive = false;
	protected bool _stopEffect = false;

	public InvEffectTimed(InvEffect effect)
	{
		this.effect = effect;
	}

	public event System.Action<InvEffectTimed> OnComplete;

	public float duration { get { return effect.duration; } }

	public bool isActive { get { return _isActive; } }

	/// <summary>
	/// Only requests a stop; the running coroutine notices it at its next check, which comes after
	/// its current wait.
	/// </summary>
	public void Deactivate()
	{
		_stopEffect = true;
	}

	public void ActivateComplete(InvEffectTimed effect)
	{
		if (OnComplete != null)
			OnComplete(effect);
	}
}

/// <summary>
/// Deals a total damage in equal slices every tick until the duration runs out, the target dies or
/// is gone, or Deactivate is called.
/// </summary>
public class InvEffectTimedDamage : InvEffectTimed
{
	public float damage { get; protected set; }

	public float timer { get; protected set; }

	public InvEffectTimedDamage(InvEffect effect, float damage, HealthBase health, HealthBase from, InvBaseItem hitItem)
		: base(effect)
	{
		this.damage = damage;
		timer = effect.duration;
		// Per-tick damage is total / duration * tick, so -30 over 3 seconds with tick 1 gives -10
		// per hit. ApplyDamage builds this only when duration > 0, so the divisor is positive.
		health.StartCoroutine(ApplyTimedDamage(this.damage / effect.duration * InvEffect.tick, health, from, hitItem));
	}

	/// <summary>
	/// Restarts the countdown while the running coroutine keeps its per-tick damage, which adds
	/// more hits.
	/// </summary>
	public void ResetTimer()
	{
		timer = effect.duration;
	}

	System.Collections.IEnumerator ApplyTimedDamage(float damage, HealthBase health, HealthBase from, InvBaseItem hitItem)
	{
		_isActive = true;
		float lastTime = Time.time;
		// The first hit lands immediately, and timer drops by tick after each wait; a 3 second
		// effect hits at 0, 1 and 2 seconds, then exits when timer reaches 0.
		while (health != null && !health.IsDead() && timer > 0)
		{
			health.Attacked(damage, from, hitItem, effect.id);
			while (Time.time - lastTime < InvEffect.tick)
			{
				yield return new WaitForEndOfFrame();
				// Frames spent while the inventory is paused push lastTime forward, so paused time
				// does not count toward the next tick.
				if (Inventory.isPaused)
					lastTime += Time.deltaTime;
			}
			lastTime = Time.time;
			// The flag is checked after the wait, so a Deactivate during a wait prevents the next
			// hit but not the one already dealt.
			if (_stopEffect)
			{
				_stopEffect = false;
				break;
			}
			timer -= InvEffect.tick;
		}
		// Every exit from the loop resets timer and isActive and raises OnComplete once.
		timer = 0;
		_isActive = false;

		ActivateComplete(this);
	}
}

/// <summary>
/// Ramps Time.timeScale down by amount per step to 0.5, holds for duration, then ramps back up to
/// 1, each step waiting amount seconds of scaled time. With amount 0.25 starting from 1, it goes
/// 0.75 and 0.5, then after the hold 0.75 and 1.
/// </summary>
public class InvEffectSlowTime : InvEffectTimed
{
	/// <summary>
	/// Holds the most recently created instance; only that instance may reset timeScale when
	/// stopped, so stopping an older one does not cancel a newer slowdown.
	/// </summary>
	private static InvEffectSlowTime current;

	public InvEffectSlowTime(InvEffect effect, HealthBase health) : base(effect)
	{
		current = this;
		health.StartCoroutine(SlowTime());
	}

	System.Collections.IEnumerator SlowTime()
	{
		while (Time.timeScale > 0.5f)
		{
			Time.timeScale = Mathf.Max(Time.timeScale - effect.amount, 0.5f);
			yield return new WaitForSeconds(effect.amount);
			if (_stopEffect)
			{
				StopEffect();
				yield break;
			}
		}
		yield return new WaitForSeconds(effect.duration);
		if (_stopEffect)
		{
			StopEffect();
			yield break;
		}
		while (Time.timeScale < 1)
		{
			Time.timeScale = Mathf.Min(Time.timeScale + effect.amount, 1);
			yield return new WaitForSeconds(effect.amount);
			if (_stopEffect)
			{
				StopEffect();
				yield break;
			}
		}
		Time.timeScale = 1;
		ActivateComplete(this);
	}

	/// <summary>
	/// Clears the flag, restores normal speed only if this is the current instance, and reports
	/// completion.
	/// </summary>
	void StopEffect()
	{
		_stopEffect = false;
		if (current == this)
			Time.timeScale = 1;
		ActivateComplete(this);
	}
}
