/*
 * Changes a scaled attribute's current value by a fraction of its maxValue; with max 200 and value
 * 0.25, that is plus or minus 50.
 */
using UnityEngine;

public class ModifyAttributeScaledPercent : CharacterAttributeModifier {
	public override void Activate ()
	{
		// The as cast gives null when the target is not a CharacterAttributeScaled.
		CharacterAttributeScaled mainAttribute = attribute as CharacterAttributeScaled;
		mainAttribute.value += mainAttribute.maxValue * value;
	}
	
	public override void Deactivate ()
	{
		CharacterAttributeScaled mainAttribute = attribute as CharacterAttributeScaled;
		mainAttribute.value -= mainAttribute.maxValue * value;
	}
}
