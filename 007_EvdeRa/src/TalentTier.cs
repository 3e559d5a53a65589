/*
 * One talent slot whose level picks a modifier: level n activates only modifiers[n-1], not the
 * lower ones. Tiers chain through nextTalent, which loads, saves and activates in turn. The next
 * tier activates only once this level reaches nextLevel.
 */
using UnityEngine;

public class TalentTier : MonoBehaviour
{
	public CharacterAttributeModifierBase[] modifiers;
	[SerializeField]
	int _level = 0;

	public int level {
		get
		{
			return _level;
		}

		set
		{
			// With 3 modifiers, setting 5 gives 3 and setting -1 gives 0.
			_level = Mathf.Clamp(value, 0, modifiers.Length);
		}
	}

	public TalentTier nextTalent;
	public int nextLevel;

	public void Load()
	{
		// Loading writes the field directly and skips the clamp; the key is the object name, and
		// the current level is the default.
		_level = CharPrefs.Current().GetInt(gameObject.name, _level);
		if (nextTalent != null)
		{
			nextTalent.Load ();
		}
	}

	public void Save()
	{
		CharPrefs.Current().SetInt(gameObject.name, _level);
		if (nextTalent != null)
		{
			nextTalent.Save();
		}
	}

	public void Activate()
	{
		if (_level > 0)
			modifiers[_level - 1].Activate();

		if (nextTalent != null && _level >= nextLevel)
		{
			nextTalent.Activate();
		}
	}
}
