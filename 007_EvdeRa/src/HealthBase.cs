/*
 * Provides the shared health logic for characters, while subclasses supply the health values and
 * the damage handling. Start resolves the controller and motor and subscribes OnTouch to the
 * controller's touch event. It also turns the serialized allergy list into a table keyed by block
 * id. Touching a block applies allergy effects at most once per second, tracked by lastDamage.
 * Terrain collider hits pass the motor's vertical velocity to FallCheck, which lowers health
 * through AddjustCurrentHealth. Timed effects stay in a set until their OnComplete event calls
 * RemoveTimedEffect.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using Syravia.Terrain.chunk;

public abstract class HealthBase : MonoBehaviour
{
	public TerrainCharacterController controller;
	public CharacterMotor motor;

	/// <summary>
	/// Holds the active timed effects; because it is a set, adding the same instance twice keeps a
	/// single entry.
	/// </summary>
	protected HashSet<InvEffectTimed> timedEffects = new HashSet<InvEffectTimed>();

	public Allergy.Effect[] allergies;
	protected Dictionary<byte, InvEffect[]> allergyTable;
	float lastDamage = 0.0f;

	public event Action OnDeath;
	public abstract float GetHealth();

	public abstract float GetMaxHealth();

	public abstract bool IsDead();
	
	public abstract void Attacked(float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage);
	public abstract void AddjustCurrentHealth(float adj);

	public bool needFallCheck = true;
	[NonSerialized]
	public float fallDamageSpeed = 20f;

	/// <summary>
	/// Returns the damage still to come from timed damage effects as a positive number, scaling
	/// each negative damage by timer/duration. Example: damage -10, timer 3 and duration 5 give 6.
	/// Non-damage effects and non-negative damages add nothing.
	/// </summary>
	public float totalTimedDamage {
		get {
			float damage = 0f;

			if (timedEffects.Count > 0)
			{
				foreach (InvEffectTimed effect in timedEffects)
				{
					if (effect != null)
					{
						var e = effect as InvEffectTimedDamage;
						if (e != null && e.damage < 0)
						{
							var val = e.damage * (e.timer / e.duration);

							damage += -val;
						}

						
					}
				}
			}
			return damage;
		}
	}

	protected virtual void Start()
	{
		controller = controller ?? GetComponent<TerrainCharacterController>();
		motor = motor ?? GetComponent<CharacterMotor>();

		controller.OnTouching += OnTouch;

		if (allergies.Length > 0)
		{
			allergyTable = new Dictionary<byte, InvEffect[]>();
			foreach (var a in allergies)
			{
				// If two entries name the same block type, the later entry overwrites the earlier
				// one.
				allergyTable[BlockTypes.GetByName(a.type.ToString()).id] = a.effects;
			}
		}
		// The array is dropped once the table is built; when the list was empty, this method
		// leaves allergyTable unset.
		allergies = null;
	}

	protected void ActivateOnDeath()
	{
		if (OnDeath != null)
			OnDeath();
	}

	#region Timed Effects

	public InvEffectTimed FindTimedEffect(InvEffect effect)
	{
		foreach (InvEffectTimed _effect in timedEffects)
		{
			if (_effect.effect == effect)
				return _effect;
		}
		return null;
	}

	public InvEffectTimed FindTimedEffect(InvEffect.Identifier id, InvEffect.Modifier modifier)
	{
		foreach (InvEffectTimed _effect in timedEffects)
		{
			// Set iteration order is not fixed, so when several effects match, any one of them may
			// be returned.
			if (_effect.effect.id == id && _effect.effect.modifier == modifier)
				return _effect;
		}
		return null;
	}




	public void AddTimedEffect(InvEffectTimed effect)
	{
		timedEffects.Add(effect);
		// Subscribing RemoveTimedEffect makes a finished effect deactivate and leave the set by
		// itself.
		effect.OnComplete += RemoveTimedEffect;
	}

	public void RemoveTimedEffect(InvEffectTimed effect)
	{
		effect.Deactivate();
		timedEffects.Remove(effect);
	}

	public void ClearTimedEffects()
	{
		foreach (InvEffectTimed effect in timedEffects)
		{
			effect.Deactivate();
		}
		timedEffects.Clear();
	}

	#endregion

	protected virtual void ActivateDamageAction() { }

	public void FallCheck(float speed)
	{
		if (!needFallCheck)
		{
            return;
		}
        var behaviour = GetComponent<BehaviourController>();
        // Characters that can fly from the start begin flying instead of taking fall damage.
        if (behaviour && behaviour.canFlyAtStart)
        {
            behaviour.OnFallBeginFly();
            return;
        }

        // Only falls faster than fallDamageSpeed cause damage. The excess speed is divided by
        // maxFallSpeed minus 30 and multiplied by max health. Example: speed -40, fallDamageSpeed
        // 20, maxFallSpeed 70 and max health 100 give -20/40*100 = -50.
        if (speed < -fallDamageSpeed)
		{
			var movement = motor.movement;
			float adj = (speed + fallDamageSpeed) / (movement.maxFallSpeed - 30f) * GetMaxHealth();
			// Losses of one point or less are ignored.
			if (adj < -1f)
			{
				AddjustCurrentHealth(adj);
				ActivateDamageAction();
			}
		}
	}

	public void OnTerrainColliderHit(Syravia.Terrain.collider.TerrainColliderHit hit)
	{
		FallCheck(motor.movement.velocity.y);
	}

	void OnTouch(Block block)
	{
		// A block with its own table entry applies only those effects; any other block falls back
		// to the global allergies, which also restart the one-second timer.
		if (Time.time - lastDamage > 1f)
		{
			if (allergyTable != null)
			{
				InvEffect[] apply;
				if (allergyTable.TryGetValue(block.type.id, out apply))
				{
					foreach (InvEffect effect in apply)
						effect.Apply(gameObject, gameObject, null);

					lastDamage = Time.time;
				}
				else
				{
					ApplyGlobalAllergy(block);
				}
			}
			else
			{
				ApplyGlobalAllergy(block);
			}
		}
	}

	void ApplyGlobalAllergy(Block block)
	{
		Allergy.ApplyEffects(block.type.id, gameObject, gameObject);
		lastDamage = Time.time;
	}
}
