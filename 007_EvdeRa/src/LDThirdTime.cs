/*
 * Measures how long the object stays enabled, from OnEnable to OnDisable, and adds that span,
 * divided by 3600 and then 60, to LDGameState.ThirdTimeSum.
 */
using UnityEngine;

public class LDThirdTime : MonoBehaviour {
    private float startTime;
    private float endTime;

	// Use this for initialization
	void OnEnable() {
		startTime = Time.time;
	}
	
	void OnDisable() {
        CalculateThirdTime();
	}

    public void CalculateThirdTime()
    {
        float nowTime = Time.time ;
        float fTime = (nowTime - startTime) / 3600 / 60;
        LDGameState.ThirdTimeSum += fTime;
    }
}
