using UnityEngine;

/// <summary>
/// The player's level and experience, kept in the character's prefs ("Current Level",
/// "Current Experience"). curLvl counts from zero; maxExp is what the next level needs.
/// </summary>
public class Experience : MonoBehaviour
{
	public int curLvl;
	public int curExp;
	public int expPerLevel = 100;

	public event System.Action<int> OnLevelUp;
	public event System.Action LvlUpAction;

	public int maxExp {
		get { return expPerLevel * (curLvl + 1); }
	}

	void Awake()
	{
		curLvl = CharPrefs.Current().GetInt("Current Level", curLvl);
		curExp = CharPrefs.Current().GetInt("Current Experience", curExp);
	}

	public void AddjustCurrentExperience(int adj)
	{
		curExp += adj;
		while (curExp >= maxExp)
		{
			curExp -= maxExp;
			curLvl++;
			if (OnLevelUp != null)
				OnLevelUp(curLvl);
			if (LvlUpAction != null)
				LvlUpAction();
		}
		Save();
	}

	/// <summary>
	/// Hardcore death: one level lost, with the experience toward the next.
	/// </summary>
	public void LvlDown()
	{
		if (curLvl > 0)
			curLvl--;
		curExp = 0;
		Save();
	}

	/// <summary>
	/// Message on a respawn without premium: half the experience is lost.
	/// </summary>
	void LostExp()
	{
		curExp -= curExp / 2;
		Save();
	}

	public void Save()
	{
		CharPrefs.Current().SetInt("Current Level", curLvl);
		CharPrefs.Current().SetInt("Current Experience", curExp);
	}
}
