/*
 * Adapts the Google Play social achievement API to the handler interface the achievement manager
 * drives. Init succeeds only once the services are initialised. Load asks Social for the
 * achievement list and raises OnLoadSuccessful from its callback, after which the manager queries
 * and unlocks achievements through this handler.
 */
using UnityEngine;
using GpAchievement = UnityEngine.SocialPlatforms.IAchievement;
using Syravia.Logger;

public class GPAchievements : IAchievementHandler {

	public event System.Action OnLoadSuccessful = delegate {};
	public event System.Action OnLoadFailed = delegate {};
	public event System.Action OnSaveSuccessful = delegate {};
	public event System.Action OnSaveFailed = delegate {};

	public bool Init () {
		Debug.Log("GP ACHIEVE: Init " + GooglePlayServicesManager.initialized);
		if (!GooglePlayServicesManager.initialized) return false;

		return true;
	}

	public bool Load () {
		Debug.Log("GP ACHIEVE: Load");

		Social.LoadAchievements((achievements) => {
			string str = string.Empty;
			// An empty result raises neither load event, so the manager's handlers stay
			// subscribed.
			if (achievements.Length > 0) {
				OnLoadSuccessful();
				foreach (GpAchievement achieve in achievements) {
					str += achieve.id + " " + achieve.percentCompleted + " " + achieve.completed + " " + achieve.lastReportedDate + "\n";
				}
			}
			Debug.Log("GP ACHIEVE: Achievements\n" + str);
		});

		return true;
	}

	public bool Save () {
		return true;
	}

	public bool UnlockAchievement (Achievement achievement) {
		Debug.LogWarning("GP ACHIEVE: Unlock " + achievement.title);

		return false;
	}

	public bool IsAchievementUnlocked (Achievement achievement) {
		return false;
	}
}
