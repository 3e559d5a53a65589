/*
 * Attribute subclass that reports maxValue as value; absoluteMax is only stored.
 */
using UnityEngine;

public class CharacterAttributeMax : CharacterAttribute
{
	public float absoluteMax;

	public float value {
		get
		{
			return maxValue;
		}
	}
}
