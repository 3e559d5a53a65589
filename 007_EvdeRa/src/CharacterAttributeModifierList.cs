/*
 * Composite modifier that passes Activate and Deactivate to each entry of modifiers in array
 * order, so several changes act as one modifier.
 */
using UnityEngine;

public class CharacterAttributeModifierList : CharacterAttributeModifierBase
{
	public CharacterAttributeModifier[] modifiers;
	
	public override void Activate()
	{
		foreach (CharacterAttributeModifier mod in modifiers)
		{
			mod.Activate();
		}
	}

	public override void Deactivate()
	{
		foreach (CharacterAttributeModifier mod in modifiers)
		{
			mod.Deactivate();
		}
	}
}
