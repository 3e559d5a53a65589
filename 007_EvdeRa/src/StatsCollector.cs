using UnityEngine;

/// <summary>The player's skill points, shown on the skill points label.</summary>
public class StatsCollector : MonoBehaviour
{
	public int skillPoints;
	public UILabel skillPointsLabel;

	public void RefreshSkillPointsLabel()
	{
		skillPointsLabel.text = skillPoints.ToString();
	}
}
