/*
 * Regenerates a scaled attribute each tick by basis.maxValue per second and stops at the
 * attribute's maxValue. tick is static, so every instance shares it.
 */
using UnityEngine;
using System.Collections;

public class ModifyAttributeRegenBasis : CharacterAttributeModifierBasis {
	public static float tick = 1;
	
	IEnumerator Regen;

	public override void Activate()
	{
		if (tick > 0)
		{
			Regen = Apply();
			StartCoroutine(Regen);
		}
	}
	
	IEnumerator Apply ()
	{
		CharacterAttributeScaled attr = attribute as CharacterAttributeScaled;
		while(true) {
			yield return StartCoroutine (Helper.WaitForSecondsWithPause(tick));
			// Example: tick 1, basis max 5 and value 97 of 100 give result 102, so the value is
			// set to 100.
			float result = attr.value + basis.maxValue * tick;
			if(result < attr.maxValue)
			{
				attr.value = result;
			}
			else
			{
				attr.value = attr.maxValue;
			}
		}
	}
	public override void Deactivate()
	{
		StopCoroutine(Regen);
	}
}
