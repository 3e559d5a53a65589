/*
 * Spreads value over seconds: each tick adds value/seconds*tick until the timer reaches seconds.
 * With value 30, seconds 3 and tick 1, it adds 10 three times. Deactivate stops the coroutine and
 * takes nothing back.
 */
using UnityEngine;
using System.Collections;

public class ModifyAttributeTimedAdd : ModifyAttributeScaledAdd
{
	public float tick = 1;
	public float seconds;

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
		CharacterAttributeScaled attr = attribute;
		
		float timer = 0;
		
		while(timer < seconds)
		{
			yield return StartCoroutine (Helper.WaitForSecondsWithPause(tick));
			timer += tick;
			attr.value += value / seconds * tick;
		}
	}

	public override void Deactivate()
	{
		StopCoroutine(Regen);
	}
}
