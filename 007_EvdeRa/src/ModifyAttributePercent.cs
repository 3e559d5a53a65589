/*
 * Raises maxValue by a fraction of baseMaxValue; with base 100 and value 0.2, Activate adds 20 and
 * Deactivate removes 20.
 */
using UnityEngine;

public class ModifyAttributePercent : CharacterAttributeModifier
{
	public override void Activate()
	{
		attribute.maxValue += (float)attribute.baseMaxValue * value;
	}
	
	public override void Deactivate()
	{
		attribute.maxValue -= (float)attribute.baseMaxValue * value;
	}
}
