/*
 * Shows the experience level counted from one, with an "LV" prefix below 100, and updates it on
 * each level-up.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class LvlValueDisplay : MonoBehaviour
{
	public Experience stat;
	public float adjust = 30;
	public int maxCount = 10;
	UILabel label;

	void Start()
	{
		label = GetComponent<UILabel>();

		stat.OnLevelUp += UpdateLevel;

		UpdateLevel(stat.curLvl);
	}

	void UpdateLevel(int curLvl)
	{
		// Example: curLvl 8 shows "LV9", and curLvl 99 shows "100".
		label.text = curLvl + 1 < 100 ? "LV" + (curLvl + 1) : (curLvl + 1).ToString();
	}
}
