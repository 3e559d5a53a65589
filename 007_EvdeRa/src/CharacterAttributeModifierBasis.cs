/*
 * Modifier base that pairs a target attribute with a second attribute that drives the change.
 */
using UnityEngine;

public abstract class CharacterAttributeModifierBasis : CharacterAttributeModifierBase {
	public CharacterAttribute attribute;
	public CharacterAttribute basis;
}
