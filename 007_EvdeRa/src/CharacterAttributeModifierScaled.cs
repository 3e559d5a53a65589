/*
 * Modifier base that targets a CharacterAttributeScaled directly, so subclasses change its current
 * value.
 */
using UnityEngine;

public abstract class CharacterAttributeModifierScaled : CharacterAttributeModifierBase
{
	public CharacterAttributeScaled attribute;
	public float value;
}
