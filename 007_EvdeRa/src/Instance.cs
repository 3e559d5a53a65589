/*
 * Runs the entry panel for a timed mine instance and the trip into and out of its scene. When
 * enabled, it waits for InstanceLoader to finish fetching times, then shows either a free entry
 * with the time left or a diamond entry with a countdown to refresh. Entering deletes the Mines
 * folder, installs a fresh persisted world with a random seed and loads the scene behind a black
 * fade overlay, after which cycleFlag is set. InstanceHeartBeat counts remainSeconds down on the
 * HUD while cycleFlag holds, and ExitMnies clears it and restores the default world.
 */
using System;
using System.Collections;
using System.IO;
using Syravia.Terrain.chunk;
using UnityEngine;

public class Instance : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so other code reaches the most recently awakened panel through it.
	/// </summary>
	public static Instance _instance;

	public GameObject entryButton;

	public GameObject diamondEntryButton;

	public UILabel countdown;

	public UILabel diamondAmount;

	/// <summary>
	/// Picks the entry in InstanceLoader's instanceDatas and which scene CreateMines loads: 0 or 1,
	/// and any other value loads nothing.
	/// </summary>
	public int instanceId;

	public int remainSeconds;

	public UILabel remainTimeLabel;

	/// <summary>
	/// Refresh moment in milliseconds, kept so updateRefreshTime can recompute the countdown each
	/// second.
	/// </summary>
	private long refeshTime;

	public Texture logoTexture;

	/// <summary>
	/// Keeps InstanceHeartBeat's loop running; OpenTimer sets it after the scene loads and
	/// CloseTimer clears it.
	/// </summary>
	private bool cycleFlag;

	private UILabel label;

	private void Awake()
	{
		_instance = this;
	}

	private void Start()
	{
		logoTexture = Resources.Load<Texture>("MainMenu/Images/LoadingLogo");
	}

	private void OnEnable()
	{
		StartCoroutine(updateTime());
	}

	public IEnumerator updateTime()
	{
		// Polls every 0.1 s while the loader is still fetching times.
		while (InstanceLoader._instence.instanceStatus.Equals(InstanceLoader.InstanceStatus.Status_GetTime))
		{
			yield return new WaitForSeconds(0.1f);
		}
		if (InstanceLoader._instence.instanceStatus.Equals(InstanceLoader.InstanceStatus.Status_GetTimeResult))
		{
			// With time left, e.g. 125 seconds, entry is free and the label shows 02:05.
			remainSeconds = InstanceLoader._instence.instanceDatas[instanceId].remainSecond;
			if (remainSeconds > 0)
			{
				entryButton.SetActive(true);
				diamondEntryButton.SetActive(false);
				int minute = remainSeconds / 60;
				int second = remainSeconds % 60;
				remainTimeLabel.text = string.Format("剩余时间:{0:D2}:{1:D2}", minute, second);
				countdown.text = string.Empty;
			}
			else
			{
				entryButton.SetActive(false);
				diamondEntryButton.SetActive(true);
				diamondAmount.text = string.Empty + InstanceLoader._instence.instanceDatas[instanceId].instanceCost;
				remainTimeLabel.text = string.Empty;
				refeshTime = InstanceLoader._instence.instanceDatas[instanceId].instanceRefeshTime;
				// Refresh and server times are milliseconds, so 5,400,000 ms ahead gives 5400 s
				// and the label 01:30:00.
				int allSecond = (int)((InstanceLoader._instence.instanceDatas[instanceId].instanceRefeshTime - InstanceLoader._instence.serverTime) / 1000);
				int hour = allSecond / 3600;
				int minute = allSecond / 60 % 60;
				int second = allSecond % 60;
				countdown.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
				StartCoroutine(updateRefreshTime());
			}
		}
		else
		{
			entryButton.SetActive(false);
			diamondEntryButton.SetActive(false);
			countdown.text = string.Empty;
			remainTimeLabel.text = string.Empty;
		}
	}

	public IEnumerator updateRefreshTime()
	{
		while (true)
		{
			yield return new WaitForSeconds(1f);
			// Recomputed each second against LDTimeManager's clock rather than by decrementing a
			// counter.
			TimeSpan timeSpan = LDTimeManager.ConvertLongToDateTime(refeshTime) - LDTimeManager._instance.getDateTime();
			countdown.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
	}

	private void OnDisable()
	{
		StopCoroutine(updateRefreshTime());
	}

	public void EntryInstance()
	{
		StartCoroutine(CreateMines());
	}

	private IEnumerator CreateMines()
	{
		string path;
		if (!string.IsNullOrEmpty(LDUtil.UserID))
		{
			path = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/Mines");
		}
		else
		{
			path = Path.Combine(Application.persistentDataPath, "Mines");
		}
		DirectoryInfo dirInfo = new DirectoryInfo(path);
		// Repeats deletion each frame until the folder is gone, so the new world starts from an
		// empty directory.
		while (Directory.Exists(path))
		{
			Directory.Delete(path, true);
			yield return new WaitForEndOfFrame();
		}
		Debug.Log("Storing world in directory " + path);
		// A 15-character unique key serves as the seed for the new world.
		string mysteriousMines_seed = UIInputSeed.GetUniqueKey(15);
		FSWorldPersistence persistence = new FSWorldPersistence(dirInfo, mysteriousMines_seed);
		TerrainLoader.GlobalPersistence = persistence;
		// Saves character data before the scene switch.
		CharPrefs.Current().Save();
		switch (instanceId)
		{
		case 1:
			StartCoroutine(LoadSceneLogo("PlayingMobileMineral", 0.5f, 2f, OpenTimer));
			break;
		case 0:
			StartCoroutine(LoadSceneLogo("7", 0.5f, 2f, OpenTimer));
			break;
		}
	}

	private IEnumerator LoadSceneLogo(string level, float fadeLength, float fadeBackLength, Action afterLoad)
	{
		GameObject loadingbar = (GameObject)Resources.Load("MainMenu/Prefabs/LoadingBar");
		GameObject temp_loadingBar = UnityEngine.Object.Instantiate(loadingbar) as GameObject;
		LoadWithProgress loading = null;
		if (temp_loadingBar != null)
		{
			loading = temp_loadingBar.GetComponent<LoadWithProgress>();
		}
		Texture2D fadeTexture = new Texture2D(1, 1);
		fadeTexture.SetPixel(0, 0, Color.black);
		fadeTexture.Apply();
		GameObject backgroung = new GameObject("backgroung");
		backgroung.layer = 24;
		backgroung.AddComponent<GUITexture>();
		backgroung.transform.position = new Vector3(0.5f, 0.5f, 0f);
		backgroung.guiTexture.texture = fadeTexture;
		// The overlay objects survive the scene change, so they can cover the loading and then
		// fade out in the new scene.
		UnityEngine.Object.DontDestroyOnLoad(backgroung);
		GameObject fadeLogo = new GameObject("fadeLogo");
		fadeLogo.layer = 24;
		fadeLogo.AddComponent<GUITexture>();
		fadeLogo.transform.position = new Vector3(0f, 0f, 1f);
		// Scales the logo down; GUITextureScale is then attached to it.
		fadeLogo.transform.localScale = new Vector3(0.03f, 0.03f, 1f);
		fadeLogo.guiTexture.texture = logoTexture;
		fadeLogo.AddComponent<GUITextureScale>();
		UnityEngine.Object.DontDestroyOnLoad(fadeLogo);
		Color col = backgroung.guiTexture.color;
		Color col2 = fadeLogo.guiTexture.color;
		col.a = 0f;
		col2.a = 0f;
		float time = 0f;
		while (time < fadeLength)
		{
			time += Time.deltaTime;
			// Alpha ramps from 0 to 1 over fadeLength seconds.
			float a = Mathf.InverseLerp(0f, fadeLength, time);
			col.a = a;
			col2.a = a;
			backgroung.guiTexture.color = col;
			fadeLogo.guiTexture.color = col2;
			yield return 0;
		}
		col.a = 1f;
		col2.a = 1f;
		backgroung.guiTexture.color = col;
		fadeLogo.guiTexture.color = col2;
		// The next scene loads only once the screen is fully black.
		AsyncOperation async = Application.LoadLevelAsync(level);
		while (!async.isDone)
		{
			if (loading != null)
			{
				// Progress from the async load drives the bar's text and slider, e.g. 0.45 shows
				// 45%.
				loading.lable.text = (int)(async.progress * 100f) + "%";
				loading.slider.sliderValue = async.progress;
			}
			yield return 0;
		}
		yield return new WaitForSeconds(1f);
		time = 0f;
		while (time < fadeBackLength)
		{
			time += Time.deltaTime;
			time += Time.deltaTime;
			// Reversed bounds make alpha fall from 1 toward 0 as time grows.
			float a = Mathf.InverseLerp(fadeBackLength, 0f, time);
			col.a = a;
			col2.a = a;
			backgroung.guiTexture.color = col;
			fadeLogo.guiTexture.color = col2;
			yield return new WaitForEndOfFrame();
		}
		col.a = 0f;
		col2.a = 0f;
		backgroung.guiTexture.color = col;
		fadeLogo.guiTexture.color = col2;
		UnityEngine.Object.Destroy(backgroung);
		UnityEngine.Object.Destroy(fadeLogo);
		Resources.UnloadUnusedAssets();
		// Runs after the overlays are destroyed; entering a mine passes OpenTimer here.
		afterLoad();
	}

	private void OpenTimer()
	{
		cycleFlag = true;
	}

	public void CloseTimer()
	{
		cycleFlag = false;
	}

	/// <summary>
	/// Adapts the HUD for the mine and then counts remainSeconds down against real time until it
	/// reaches zero or CloseTimer clears cycleFlag.
	/// </summary>
	private IEnumerator InstanceHeartBeat()
	{
		float startTime = Time.realtimeSinceStartup;
		GameObject uiRoot = GameObject.Find("UI Root (2D)");
		if (uiRoot)
		{
			// Replaces the normal button table with the mine one and points the skill-points label
			// at the copy inside MinesTabel.
			GameObject buttonTable = uiRoot.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/Table").gameObject;
			if (buttonTable)
			{
				UnityEngine.Object.Destroy(buttonTable);
			}
			label = uiRoot.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/MinesTabel/shijian").GetComponent<UILabel>();
			if (label)
			{
				label.gameObject.SetActive(true);
			}
			GameObject settings = GameObject.Find("MasterDatabase/Settings");
			if (settings)
			{
				StatsCollector statsCollector = settings.GetComponent<StatsCollector>();
				if (statsCollector)
				{
					Transform skillPointsLabel = uiRoot.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/MinesTabel/XSkillsButton/Label");
					if (skillPointsLabel)
					{
						statsCollector.skillPointsLabel = skillPointsLabel.GetComponent<UILabel>();
						statsCollector.RefreshSkillPointsLabel();
					}
				}
			}
		}
		string strTemp = string.Empty;
		int second = 0;
		while (cycleFlag)
		{
			float elapsed = Time.realtimeSinceStartup - startTime;
			// Rounds up, so 0.3 s elapsed already counts as one second used.
			second = Mathf.CeilToInt(elapsed);
			if (label)
			{
				// Clamped at zero for display; e.g. 200 remaining and 25 elapsed gives 175, shown
				// as 2:55.
				int left = Mathf.Max(0, remainSeconds - second);
				int minutes = left / 60;
				int seconds = left % 60;
				string tempStr = minutes + ":" + seconds;
				// Only rewrites the label when the minutes or seconds change.
				if (!strTemp.Equals(tempStr))
				{
					strTemp = tempStr;
					// The last three minutes are wrapped in red colour markup, with seconds padded
					// to two digits.
					if (remainSeconds - second <= 180)
					{
						if (seconds < 10)
						{
							tempStr = "[FF0000]" + minutes + ":0" + seconds + "[-]";
						}
						else
						{
							tempStr = "[FF0000]" + minutes + ":" + seconds + "[-]";
						}
					}
					else if (seconds < 10)
					{
						tempStr = minutes + ":0" + seconds;
					}
					else
					{
						tempStr = minutes + ":" + seconds;
					}
					label.text = tempStr;
				}
			}
			// The loop ends as soon as the time left is zero or below; CloseTimer also stops it by
			// clearing cycleFlag.
			cycleFlag = cycleFlag && (remainSeconds - second > 0);
			yield return new WaitForSeconds(0.1f);
		}
		// Saves progress whether the loop ended by timeout or by CloseTimer.
		CharPrefs.Current().Save();
		// Only a timeout shows the continue panel; if that throws, the Menu scene is loaded
		// instead.
		if (remainSeconds - second <= 0)
		{
			try
			{
				ShowContinelPanel();
			}
			catch (Exception)
			{
				StartCoroutine(LoadSceneLogo("Menu", 0.5f, 2f, delegate
				{
				}));
			}
		}
	}

	public void ShowContinelPanel()
	{
		Inventory.Instance.ShowContinelMinalPanel();
	}

	/// <summary>
	/// Stops the countdown and restores the default world from PlayerPrefs before the PlayingMobile
	/// scene loads.
	/// </summary>
	public void ExitMnies()
	{
		CloseTimer();
		TerrainLoader.GlobalPersistence = GameObject.FindGameObjectWithTag("Terrain").GetComponent<WorldManager>().Load(PlayerPrefs.GetString("DefaultWorld"));
		StartCoroutine(LoadSceneLogo("PlayingMobile", 0.5f, 2f, delegate
		{
			GameObject uiRoot = GameObject.Find("UI Root (2D)");
			if (uiRoot)
			{
				Transform minesTable = uiRoot.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/MinesTabel");
				if (minesTable)
				{
					UnityEngine.Object.Destroy(minesTable.gameObject);
				}
			}
			GameObject questGui = GameObject.Find("wQuestGUI");
			if (questGui)
			{
				GameObject exitButton = questGui.transform.Find("FubenCamera/Panel/ExitBtn").gameObject;
				if (exitButton)
				{
					UnityEngine.Object.Destroy(exitButton);
				}
			}
			GameObject settings = GameObject.Find("MasterDatabase/Settings");
			if (settings)
			{
				StatsCollector statsCollector = settings.GetComponent<StatsCollector>();
				if (statsCollector)
				{
					Transform skillPointsLabel = uiRoot.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/Table/XSkillsButton/Label");
					if (skillPointsLabel)
					{
						statsCollector.skillPointsLabel = skillPointsLabel.GetComponent<UILabel>();
						statsCollector.RefreshSkillPointsLabel();
					}
				}
			}
		}));
	}
}
