/*
 * Value is maxValue floored at absoluteMin: maxValue -3 with absoluteMin 0 gives 0.
 */
using UnityEngine;

public class CharacterAttributeMin : CharacterAttribute
{
	public float absoluteMin;
	
	public float value {
		get
		{
			return Mathf.Max(absoluteMin, maxValue);
		}
	}
}
