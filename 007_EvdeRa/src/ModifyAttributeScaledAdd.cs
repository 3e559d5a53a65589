/*
 * Adds value to the scaled attribute's current value on Activate and subtracts it on Deactivate.
 */
using UnityEngine;

public class ModifyAttributeScaledAdd : CharacterAttributeModifierScaled
{
	public override void Activate()
	{
		attribute.value += value;
	}

	public override void Deactivate()
	{
		attribute.value -= value;
	}
}
