/*
 * Takes a snapshot of player progress when constructed: level, third-person time, diamonds, quest
 * and activity state, the last stored login time and seconds since startup. Every field is filled
 * in the constructor, so a new instance reflects state at that moment.
 */
using System;
using UnityEngine;

public class LDActionLogin {
	
	public int level;
	public float durationThirdPerson;
	public int diamonds;
	public string questsProgress1;
	public string questsProgress2;
	public bool activity1;
	public bool activity2;
	public bool activity3;
	public string loginTime;
	public float durationLastTime;
	public string shareMode;
	
	public LDActionLogin() {
		
		GameObject obj = GameObject.FindWithTag("Player");
		
		level = CharPrefs.Current().GetInt("Current Level", 1);
		durationThirdPerson = LDGameState.ThirdTimeSum;
		diamonds = DiamondManager.value;
		questsProgress1 = LDGameState.Quest1;
		questsProgress2 = LDGameState.Quest2;
		activity1 = LDGameState.Act1;
		activity2 = LDGameState.Act2;
		activity3 = LDGameState.Act3;
		// With no stored login time a fixed timestamp literal is used, so loginTime is never
		// empty.
		if(string.IsNullOrEmpty(PlayerPrefs.GetString("LDLoginTime"))) loginTime = "2000/12/01 11:12:36";
		else {
			DateTime logTime = DateTime.Parse(PlayerPrefs.GetString("LDLoginTime"));
			// Parts are joined without zero padding, so 09:05:07 becomes "9:5:7".
			loginTime = logTime.Year + "/" + logTime.Month + "/" + logTime.Day + " " + logTime.Hour + ":" + logTime.Minute + ":" + logTime.Second;
		}
		
		// Seconds since the application started, not since login.
		durationLastTime = Time.realtimeSinceStartup;
		
		shareMode = string.Empty;
	}
}
