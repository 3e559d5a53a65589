/*
 * Attribute that runs the base loading and then starts its regen modifier.
 */
using UnityEngine;

public class CharacterAttributeRegen : CharacterAttribute
{
	public ModifyAttributeRegenBasis regen;
	
	public override void Load()
	{
		base.Load();
		regen.Activate();
	}
}
