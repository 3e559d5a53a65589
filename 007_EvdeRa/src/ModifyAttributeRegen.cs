/*
 * Each tick seconds of pause-aware waiting, adds value times tick to a scaled attribute's current
 * value, so value works as a rate per second. Deactivate stops the coroutine.
 */
using UnityEngine;
using System.Collections;

public class ModifyAttributeRegen : CharacterAttributeModifier
{
	public float tick = 1;

	IEnumerator Regen;

	public override void Activate()
	{
		// A tick of 0 or less starts nothing.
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
			attr.value += value * tick;
			
		}
	}
	public override void Deactivate()
	{
		StopCoroutine(Regen);
	}
}
