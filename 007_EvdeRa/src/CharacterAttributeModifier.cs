/*
 * Modifier base that holds a target attribute and an amount for subclasses to apply.
 */
using UnityEngine;

public abstract class CharacterAttributeModifier : CharacterAttributeModifierBase
{
	public CharacterAttribute attribute;
	public float value;
}
