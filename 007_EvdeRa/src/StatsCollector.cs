using UnityEngine;

/// <summary>The player's skill points, shown on the skill points label, and the skills they were spent on.</summary>
public class StatsCollector : MonoBehaviour
{
	public int skillPoints;
	public UILabel skillPointsLabel;
	public Skill[] skills = new Skill[0];
	/// <summary>The diamonds a skill reset costs: its offer's price experiment (SkillResetPurchase) sets it; the first reset is free.</summary>
	public int ResetSkillCost;

	void Start()
	{
		skillPoints = CharPrefs.Current().GetInt("Skill Points", skillPoints);
	}

	public void RefreshSkillPointsLabel()
	{
		skillPointsLabel.text = skillPoints.ToString();
	}

	public void Save()
	{
		CharPrefs.Current().SetInt("Skill Points", skillPoints);
		foreach (Skill skill in skills)
			skill.Save();
	}

	/// <summary>A paid reset: every skill goes back to level 0 and its levels come back as points.</summary>
	public void ResetSkillsPurchase()
	{
		foreach (Skill skill in skills)
		{
			skillPoints += skill.Level;
			skill.Level = 0;
		}
		RefreshSkillPointsLabel();
		Save();
	}
}
