/*
 * Keeps CharacterAttribute components in a lookup keyed by InvStat.Identifier, filled in Awake
 * from the serialized reference list. Refresh, Load and Save are passed on to every stored
 * attribute. The typed getters cast one entry to a subclass. StrengthAttribute and WeakAttribute
 * set the multiple of five combat attributes to 2 or 1, but only when all five are registered.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterAttributeList : MonoBehaviour
{
	[System.Serializable]
	public class Reference
	{
		public InvStat.Identifier id;
		public CharacterAttribute attribute;
	}

	public List<Reference> attributesReference;

	/// <summary>
	/// Filled in Awake; if the reference list holds the same id twice, the later entry wins.
	/// </summary>
	private Dictionary<InvStat.Identifier, CharacterAttribute> attributes = new Dictionary<InvStat.Identifier, CharacterAttribute>();

	public CharacterAttribute this[InvStat.Identifier index]
	{
		get
		{
			CharacterAttribute attribute = null;
			// An unknown id leaves attribute null, so the indexer returns null instead of
			// throwing; the setter adds or replaces an entry.
			attributes.TryGetValue(index, out attribute);
			return attribute;
		}
		
		set
		{
			attributes[index] = value;
		}
	}
	
	/// <summary>
	/// Unlike the indexer, an unknown id throws KeyNotFoundException here; an entry of another
	/// subclass yields null through the as cast.
	/// </summary>
	public CharacterAttributeMax GetMax(InvStat.Identifier index)
	{
		return attributes[index] as CharacterAttributeMax;
	}	
	
	public CharacterAttributeMin GetMin(InvStat.Identifier index)
	{
		return attributes[index] as CharacterAttributeMin;
	}
	
	public CharacterAttributeScaled GetScaled(InvStat.Identifier index)
	{
		return attributes[index] as CharacterAttributeScaled;
	}	

	public CharacterAttributeRegen GetRegen(InvStat.Identifier index)
	{
		return attributes[index] as CharacterAttributeRegen;
	}

	void Awake()
	{
		foreach (Reference reference in attributesReference)
		{
			attributes[reference.id] = reference.attribute;
		}
		// After the copy only the dictionary is used.
		attributesReference = null;
	}

	public void Refresh()
	{
		foreach (CharacterAttribute attribute in attributes.Values)
		{
			attribute.Refresh();
		}
	}

	public void Load()
	{
		foreach (CharacterAttribute attribute in attributes.Values)
		{
			attribute.Load();
		}
	}

	public void Save()
	{
		foreach (CharacterAttribute attribute in attributes.Values)
		{
			attribute.Save();
		}
	}

	/// <summary>
	/// The identifiers that StrengthAttribute and WeakAttribute change, as one group.
	/// </summary>
	private InvStat.Identifier[] StrengthIdentifierParamter = new InvStat.Identifier[] {
		InvStat.Identifier.Health,
		InvStat.Identifier.SwordDamage,
		InvStat.Identifier.MagicDamage,
		InvStat.Identifier.BowDamage,
		InvStat.Identifier.GunDamage
	};

	public bool StrengthAttribute ()
	{
		// All five are checked before any is changed, so one missing id returns false and leaves
		// every multiple as it was.
		for (int i = 0; i < StrengthIdentifierParamter.Length; i++) {
			if (this [StrengthIdentifierParamter [i]] == null) {
				return false;
			}
		}
		for (int i = 0; i < StrengthIdentifierParamter.Length; i++) {
			DoubleAttribute (StrengthIdentifierParamter [i]);
		}
		return true;
	}

	void DoubleAttribute (InvStat.Identifier id)
	{
		CharacterAttribute attribute = this [id];
		// Assigns only when the multiple differs, so repeated calls do not set it again.
		if (attribute.multiple != 2) {
			attribute.multiple = 2;
		}
	}

	public bool WeakAttribute ()
	{
		for (int i = 0; i < StrengthIdentifierParamter.Length; i++) {
			if (this [StrengthIdentifierParamter [i]] == null) {
				return false;
			}
		}
		for (int i = 0; i < StrengthIdentifierParamter.Length; i++) {
			HalfAttribute (StrengthIdentifierParamter [i]);
		}
		return true;
	}

	void HalfAttribute (InvStat.Identifier id)
	{
		CharacterAttribute attribute = this [id];
		// Same guard as DoubleAttribute, for the value 1.
		if (attribute.multiple != 1) {
			attribute.multiple = 1;
		}
	}
}
