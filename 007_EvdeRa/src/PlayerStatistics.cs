/*
 * Fills the level, experience and days-passed labels when enabled and again on each level-up.
 */
using UnityEngine;
 
public class PlayerStatistics : MonoBehaviour
{
	public Experience experience;
	public DayTimeManager time;
	
	public UILabel currentLevel;
	public UILabel experienceStats;
	public UILabel daysPassed;

	public void OnEnable () {
		experience.LvlUpAction += CollectStats;
		CollectStats();
	}
	
	public void CollectStats() {
		// The level is shown one-based, so curLvl 0 displays as 1.
		currentLevel.text = (experience.curLvl+1).ToString();
		
		experienceStats.text = experience.curExp + " / " + experience.maxExp;
		daysPassed.text = time.daysPassed.ToString();
	}

}
