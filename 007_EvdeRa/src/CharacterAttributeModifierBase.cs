/*
 * Component contract for switchable effects: Activate applies the change and Deactivate removes
 * it.
 */
using UnityEngine;

public abstract class CharacterAttributeModifierBase : MonoBehaviour
{
	public abstract void Activate();
	public abstract void Deactivate();
}
