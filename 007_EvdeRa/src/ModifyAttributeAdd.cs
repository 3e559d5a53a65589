/*
 * Adds value to the target's maxValue on Activate and subtracts it on Deactivate.
 */
using UnityEngine;

public class ModifyAttributeAdd : CharacterAttributeModifier
{
	public override void Activate()
	{
		attribute.maxValue += value;
	}

	public override void Deactivate()
	{
		attribute.maxValue -= value;
	}
}
