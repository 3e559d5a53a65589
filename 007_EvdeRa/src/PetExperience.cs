using UnityEngine;

/// <summary>
/// A pet's level and experience, kept in the character's prefs under the pet's name
/// ("&lt;name&gt; Current Level", "&lt;name&gt; Current Experience").
/// </summary>
public class PetExperience : MonoBehaviour
{
	public int curLvl;
	public int curExp;
	public int expPerLevel = 100;

	public event System.Action OnLevelUp;

	public int maxExp {
		get { return expPerLevel * (curLvl + 1); }
	}

	void Awake()
	{
		curLvl = CharPrefs.Current().GetInt(gameObject.name + " Current Level", curLvl);
		curExp = CharPrefs.Current().GetInt(gameObject.name + " Current Experience", curExp);
	}

	public void AddjustCurrentExperience(int adj)
	{
		curExp += adj;
		while (curExp >= maxExp)
		{
			curExp -= maxExp;
			curLvl++;
			if (OnLevelUp != null)
				OnLevelUp();
		}
		CharPrefs.Current().SetInt(gameObject.name + " Current Level", curLvl);
		CharPrefs.Current().SetInt(gameObject.name + " Current Experience", curExp);
	}
}
