using UnityEngine;

/// <summary>
/// These modifiers change the current value of a scaled attribute, not its maximum.
/// </summary>
public abstract class CharacterAttributeModifierScaled : MonoBehaviour
{
	public CharacterAttributeScaled attribute;
	public float value;

	public abstract void Activate();
	public abstract void Deactivate();
}
