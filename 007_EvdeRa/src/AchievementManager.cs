/*
 * Loads achievement definitions from XML text assets into a static per-category table, starts and
 * activates every achievement, and builds the contents table for one category at a time on
 * request. Start does its setup two frames after the object starts, unless IfNotCreative.Kill
 * returns true, and then hands off to an optional platform handler. When that handler reports a
 * successful load, achievements already met locally are unlocked on the platform and saved once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementManager : MonoBehaviour {

	public static AchievementManager instance;
	public Inventory settings;
	public Attention attention;
	[SerializeField]
	UILabel countLabel;
	[System.NonSerialized]
	public int complete = 0;

	[System.Serializable]
	public class AchieveData {
		public Achievement.Category category;
		public TextAsset achievements;
	}
	public List<AchieveData> achievementsList;

	/// <summary>
	/// Static, so the loaded table is shared by every instance and read directly by
	/// AchievementCategories; it stays null until Start has loaded it.
	/// </summary>
	public static Dictionary<Achievement.Category, List<Achievement>> achievements;

	[System.Serializable]
	public class RecipeData {
		public RecipeManager.Category category;
		public RecipeManager manager;
	}
	public List<RecipeData> recipesList;
	
	static Dictionary<RecipeManager.Category, RecipeManager> recipes;

	public Experience playerExp;
	public InvEquipment equipment;
	public InventoryCollector collector;
	public StatsCollector statsCollector;

	public GameObject categoryPrefab;
	public GameObject achievePrefab;
	public GameObject rewardExpPrefab;
	public GameObject rewardItemPrefab;
	public GameObject rewardRecipePrefab;
	public UITable contents;
	public RecipeItemDescription itemDesc;
	public UIAutoButtonKey rightTarget;

	public IAchievementHandler handler;

	public ICollection<Achievement.Category> Categories () {
		return achievements.Keys;
	}

	public static RecipeManager FindRecipeManager (RecipeManager.Category category) {
		return recipes[category];
	}

	public void AddBuiltinAchievements (System.Xml.Serialization.XmlSerializer serial) {
		if (achievementsList.Count > 0) {
			// A later entry with the same category replaces an earlier one, and an entry with a
			// null text asset leaves its category out.
			achievements = new Dictionary<Achievement.Category, List<Achievement>>();
			foreach (AchieveData achieveData in achievementsList) {
				// Skips only the Share category when sharing is unavailable; later categories still
				// load.
				if (achieveData.category == Achievement.Category.Share && !PictureWindow.isCanShare())
					continue;
				if (achieveData.achievements != null) {
					List<Achievement> list = new List<Achievement>();
					AchieveXml xml = (AchieveXml)serial.Deserialize(new System.IO.StringReader(achieveData.achievements.text));
					foreach (AchieveXml.Achievement ach in xml.achievements) {
						list.Add(new Achievement(ach));
					}
					achievements[achieveData.category] = list;
				}
			}

			achievementsList = null;
		}
	}

	IEnumerator Start () {
		if (IfNotCreative.Kill(gameObject)) yield break;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		instance = this;
		if (recipesList.Count > 0) {
			recipes = new Dictionary<RecipeManager.Category, RecipeManager>();
			foreach (RecipeData recipe in recipesList) {
				recipes[recipe.category] = recipe.manager;
			}
			recipesList = null;
		}
		System.Xml.Serialization.XmlSerializer serial = new System.Xml.Serialization.XmlSerializer(typeof(AchieveXml));
		AddBuiltinAchievements(serial);

		foreach (Achievement.Category category in Categories()) {
			foreach (Achievement achieve in achievements[category]) {
				achieve.Start();
				achieve.Activate();
			}
		}
		handler = AchievementHandlerFactory.Instantiate();
		// Events are subscribed before Load so a callback raised during Load is not missed; with
		// no handler or a failed Init the platform sync is skipped.
		if (handler != null && handler.Init()) {
			handler.OnLoadSuccessful += OnLoadSuccessful;
			handler.OnLoadFailed += OnLoadFailed;
			handler.Load();
		}
	}

	void OnLoadSuccessful () {
		// Unsubscribes both events first, so the sync runs once per load.
		OnLoadFailed();
		bool save = false;
		foreach (Achievement.Category category in achievements.Keys) {
			foreach (Achievement achievement in achievements[category]) {
				// Only achievements met locally but not yet unlocked on the platform are sent, and
				// Save runs once, only if at least one was sent.
				if (achievement.Verify() && !handler.IsAchievementUnlocked(achievement)) {
					save = true;
					handler.UnlockAchievement(achievement);
				}
			}
		}

		if (save) {
			handler.Save();
		}
	}

	void OnLoadFailed () {
		handler.OnLoadSuccessful -= OnLoadSuccessful;
		handler.OnLoadFailed -= OnLoadFailed;
	}

	void OnDestroy () {
		if (achievements != null) {
			foreach (Achievement.Category category in Categories()) {
				foreach (Achievement achieve in achievements[category])
					achieve.OnDestroy();
			}
		}
	}

	public void LoadCategory (Achievement.Category category) {
		Helper.DestroyChildren(contents.gameObject, false);
		List<UIAutoButtonKey> buttons = new List<UIAutoButtonKey>();
		foreach (Achievement achieve in achievements[category]) {
			GameObject achieveObj = Instantiate(achievePrefab) as GameObject;
			achieveObj.transform.parent = contents.transform;
			achieveObj.transform.localPosition = Vector3.zero;
			achieveObj.transform.localScale = Vector3.one;
			achieveObj.transform.localRotation = Quaternion.identity;
			AchievementDisplay ad = achieveObj.GetComponent<AchievementDisplay>();
			ad.achieve = achieve;
			buttons.Add(ad.rewardButton);
			// A completed achievement whose reward is still unclaimed gets a red title and red
			// claim text.
			if (achieve.Verify() && !achieve.rewardClaimed) {
				achieveObj.transform.Find("ClaimButton/Text").GetComponent<UILabel>().color = Color.red;
				achieveObj.transform.Find("Title").GetComponent<UILabel>().color = Color.red;
			}
		}

		// The reward buttons form a column: the first goes up to itself, each later one links up
		// to its predecessor and the predecessor links back down, the last gets no down link here,
		// and all go right to rightTarget.
		UIAutoButtonKey button = buttons[0];
		button.upTarget = button;
		button.rightTarget = rightTarget;
		for (int i = 1; i < buttons.Count; i++) {
			button = buttons[i];
			UIAutoButtonKey prev = buttons[i-1];
			button.upTarget = prev;
			button.rightTarget = rightTarget;
			prev.downTarget = button;
		}
	}

	public void SetCount () {
		// A zero count shows an empty label rather than 0.
		countLabel.text = complete > 0 ? complete.ToString() : string.Empty;
	}

	public void ShowPanel () {
		attention.enabled = false;
		settings.ShowAchievePanel();
	}

}
