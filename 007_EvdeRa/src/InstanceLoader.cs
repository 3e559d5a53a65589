/*
 * Runs the timed mine instances. loadInstance fetches the server time over HTTP. CreateMines then
 * wipes and recreates a per-user world folder with a fresh seed and loads that mode's scene behind
 * a fading logo screen. When the load finishes, OpenTimer starts MinesTimers, which announces
 * entry to the game server and then polls every 0.3 seconds, sending heartbeats and showing the
 * remaining time. Apart from the one hour set in loadInstance, the remaining seconds in
 * instanceDatas change only through server replies. ExitMnies reports the exit, stops the loop,
 * restores the default world and reloads the main scene.
 */
using UnityEngine;
using System;
using System.Collections;
using MiniJSON;
using System.Collections.Generic;
using EvdeRa;
using Syravia.Terrain.chunk;

/// <summary>
/// The object is kept alive across scene loads (see Start) and is reachable through the static
/// _instence, so the coroutines it starts survive the scene switches they trigger.
/// </summary>
public class InstanceLoader : MonoBehaviour {

	/// <summary>
	/// Holds one entry per InstanceMode, indexed by the mode's integer value, and is filled in
	/// Awake.
	/// </summary>
	public InstanceData[] instanceDatas;

	/// <summary>
	/// Mode that the timer loop and the server messages use; set by loadInstance.
	/// </summary>
	public InstanceMode currInstanceMode;

	/// <summary>
	/// Indexed by Initmode; if the array has no entry for a mode, the loading logo gets no texture.
	/// </summary>
	public Texture[] logoTextures;

	/// <summary>
	/// A 15-character key used as the terrain seed. It is regenerated on enable and again just
	/// before each instance world is created, so every entry builds a new world.
	/// </summary>
	public string mysteriousMines_seed;

	public DisplayRecipe recipe;

	/// <summary>
	/// Set to 0 when the terrain was in Survival mode at entry, and 1 otherwise.
	/// </summary>
	public int mainMode;

	public static InstanceLoader _instence = null;



	private void Awake()
	{
		// MAX_MODE equals the count of real modes (2), so each mode gets its own InstanceData.
		instanceDatas = new InstanceData[(int)InstanceMode.MAX_MODE];
		for(int i = 0; i < (int)InstanceMode.MAX_MODE;i++)
		{
			instanceDatas[i] = new InstanceData();
		}
		_instence = this;
	}

	private void OnEnable()
	{
		mysteriousMines_seed = UIInputSeed.GetUniqueKey( 15 );
	}

	#region Timer
	private DateTime lastTime;
	
	private DateTime date;
	
	private bool canEnterMines;  //是否可以进入矿坑
	private int totalSeconds;  //总共的访问时间
	private int amountSeconds;  //减去程序启动时间后实际剩余的时间
	
	/// <summary>
	/// Real-time clock reading taken when the server time was parsed into date.
	/// </summary>
	private float getTime;
	/// <summary>
	/// Found under wQuestGUI in MinesTimers. fubenBtn gets this object as its message target,
	/// fubenPanel is hidden on exit, and exitLabel mirrors the remaining time.
	/// </summary>
	private UnityEngine.GameObject fubenBtn = null;
	private UnityEngine.GameObject fubenPanel = null;
	private UnityEngine.GameObject exitLabel = null;

	#endregion

	public GameObject loadingbar;

	public InstanceMode Initmode;

	private PlayerHealth _playerHealth;

	#region 状态

    /// <summary>
    /// Advanced by the request and reply handlers below.
    /// </summary>
    public InstanceStatus instanceStatus;

    public long serverTime;

    /// <summary>
    /// Refreshed by each successful entry or heartbeat reply. If more than 10 seconds pass without
    /// one, the timer loop exits the instance.
    /// </summary>
    public DateTime lastHeartBeatTime;
	#endregion

	/// <summary>
	/// Keeps MinesTimers looping; cleared by CloseTimer.
	/// </summary>
	private bool cycleFlag;

	private UILabel label;

	void Start () {
		// Required because this object's coroutines keep running through LoadLevelAsync and must
		// finish the fade and call afterLoad in the new scene.
		DontDestroyOnLoad(this.gameObject);
	}

	public void loadInstance(InstanceMode mode)
	{

		// Cached so CreateMines can make the player unhittable during the load; an object tagged
		// Player must exist.
		_playerHealth = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerHealth> ();

		if(TerrainLoader.Mode == WorldMode.Survival)
			mainMode = 0;
		else
			mainMode = 1;


		Initmode = mode;
        // Starts at one hour (3600 s); the entry and heartbeat replies overwrite it.
        instanceDatas[(int)mode].remainSecond = 60*60;
        canEnterMines = true;
        currInstanceMode = mode;
		// Nothing after this runs unless the server time request succeeds.
		StartCoroutine( GetTime(mode) );
	}

	private IEnumerator CreateMines(InstanceMode mode)
	{
		string path;
		// Each user id gets its own Mines folder; when there is no id, a shared folder is used.
		if(!string.IsNullOrEmpty (LDUtil.UserID))
		{
             path = System.IO.Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/Mines");
		}
		else
			path = System.IO.Path.Combine( Application.persistentDataPath, "Mines" );

		System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo( path );
		
		// 每次启动删掉副本
		while (System.IO.Directory.Exists(path)) {
			System.IO.Directory.Delete(path, true);
			yield return new WaitForEndOfFrame();
		}
		
		Dbg.DEBUG_MSG( "Storing world in directory " + path );
		Syravia.Terrain.chunk.FSWorldPersistence persistence = new Syravia.Terrain.chunk.FSWorldPersistence( dirInfo, mysteriousMines_seed );
		// Swapping the global persistence makes the next scene's terrain read and write this
		// folder instead of the default world.
		TerrainLoader.GlobalPersistence = persistence;
		
		CharPrefs.Current().Save();
		
		if(_playerHealth != null)
			_playerHealth.hittable = false;
		
		// Mineral uses simple terrain and Mines uses the mine mode; each loads its own scene and
		// runs OpenTimer after the fade back. MAX_MODE matches neither case, so nothing loads.
		switch( mode )
		{
		case InstanceMode.Mineral:
			persistence.Mode = WorldMode.SimpleTerrian;
			StartCoroutine(LoadSceneLogo("PlayingMobileMineral",0.5f, 2f ,OpenTimer));
			break;
		case InstanceMode.Mines:
			persistence.Mode = WorldMode.Mines;
			StartCoroutine(LoadSceneLogo("PlayingMobileMines",0.5f, 2f ,OpenTimer));
			break;
		}
	}
	
	IEnumerator GetTime(InstanceMode mode)
	{
		WWW www = new WWW( URLs.getTimeURL );
		yield return www;
		// A transport error, an empty body and an unparsable time field all show the same notice
		// and abandon entry.
		if( www.error != null ) 
		{
			//World is offline
			Notify.Notification( T.UI("Failed to get server time."), Color.red, 2.0f );
			yield break;
		}
		else 
		{
			var text = www.text;
			if ( String.IsNullOrEmpty( text ) ) 
			{
				//World is offline
				Notify.Notification( T.UI("Failed to get server time."), Color.red, 2.0f );
				yield break;
			} else 
			{
				// Expects a JSON object with a time field; date keeps the parsed value.
				Dictionary<string, object> table = Json.Deserialize( www.text ) as Dictionary<string, object>;
				var success = DateTime.TryParse( table["time"].ToString() , out date);

				if ( success ) 
				{
					getTime = Time.realtimeSinceStartup;
				}
				else 
				{
					Notify.Notification( T.UI("Failed to get server time."), Color.red, 2.0f );
					//World is offline
					yield break;
				}
			}
		}
		
		if(canEnterMines)
		{
        
        	mysteriousMines_seed = UIInputSeed.GetUniqueKey(15);

			StartCoroutine(CreateMines(mode));
			
		}
		
	}

	void OpenTimer(){

		cycleFlag = true;
		
		StartCoroutine(MinesTimers());
	}

	public void CloseTimer()
	{
		cycleFlag = false;
	}
	IEnumerator MinesTimers()
	{
        // Registers entry with the game server. Its reply sets the real remaining time and resets
        // the heartbeat clock.
        SEntryInstance((int)currInstanceMode);

		var canvasobject = GameObject.Find("UI Root (2D)");
		if(canvasobject)
		{
			// Replaces the normal button table with the MinesTabel timer and rebinds the skill
			// points label to the copy inside MinesTabel so it keeps updating.
			var go = canvasobject.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/Table").gameObject;
			if(go)
				UnityEngine.Object.Destroy(go);

			label = canvasobject.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/MinesTabel/shijian").GetComponent<UILabel>();
			
			
			if(label)
				label.gameObject.SetActive(true);

			var tempgameObject = GameObject.Find("MasterDatabase/Settings");
			
			if(tempgameObject)
			{
				StatsCollector statscollector = tempgameObject.GetComponent<StatsCollector>();
				
				if(statscollector)
				{					
					Transform temp_skillPointsLabelTransform = canvasobject.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/MinesTabel/XSkillsButton/Label");
					
					if(temp_skillPointsLabelTransform)
					{
						statscollector.skillPointsLabel = temp_skillPointsLabelTransform.GetComponent<UILabel>();
						statscollector.RefreshSkillPointsLabel();
					}
				}
			}
		}

		GameObject temp = GameObject.Find("wQuestGUI");
		if(temp)
		{
			fubenPanel = temp.transform.Find("FubenCamera").gameObject;
			fubenBtn = temp.transform.Find("FubenCamera/Panel/Background/ExitPanel/BtnExit").gameObject;
			if(temp.transform.FindChild("PlayerStatistic/Panel/GoHome"))
			{
				temp.transform.FindChild("PlayerStatistic/Panel/GoHome").gameObject.SetActive(false);
			}
			exitLabel = temp.transform.Find("FubenCamera/Panel/Background/ExitPanel/ExitLabel").gameObject;
		}

		if( fubenBtn )
        {
			// Routes the exit button's message to this object.
			fubenBtn.GetComponent<UIButtonMessage>().target = gameObject;
		}
		string tempNum = string.Empty;
		int unUseNum = 0;
		// Starts the 10-second window before the entry reply arrives.
		lastHeartBeatTime = DateTime.Now;
		
		while(cycleFlag){
			
			if(label){
                // This check only runs when the timer label was found. ExitMnies clears cycleFlag,
                // so the loop finishes the current pass and then stops.
                if ((DateTime.Now - lastHeartBeatTime).TotalSeconds > 10)
                {
                    ExitMnies();
                }
                int min = instanceDatas[(int)currInstanceMode].remainSecond / 60;
                int second = instanceDatas[(int)currInstanceMode].remainSecond % 60;
                // tempNum holds the unpadded min:second text, so the label is rewritten only when
                // the value changes. Example: 185 s gives min 3 and second 5, shown as 3:05
                // without colour; at 180 s or less the text is wrapped in an NGUI colour tag.
                string num = min+":"+second;
                if (!tempNum.Equals(num))
                {
                    tempNum = num;
                    if (instanceDatas[(int)currInstanceMode].remainSecond <= 3 * 60)
                    {
                        if (second < 10)
                        {
                            num = "[FF0000]"+min + ":0" + second+"[-]";
                        }
                        else
                        {
                            num = "[FF0000]"+min + ":" + second + "[-]";
                        }
                    }
                    else
                    {
                        if (second < 10)
                        {
                            num = min + ":0" + second;
                        }
                        else
                        {
                            num = min + ":" + second;
                        }
                    }
                    label.text = num;


					if(exitLabel != null && exitLabel.activeInHierarchy)
					{
						UILabel temp_label = exitLabel.GetComponent<UILabel>();
						if(temp_label != null)
						{
							// Keeps the exit confirmation in step with the timer while it is
							// visible.
							temp_label.text = string.Format("是否退出当前副本?\n剩余时间:"+num);
						}
					}

                }
			}
			
			PlayerPrefs.SetInt("StayMinesTime", amountSeconds + unUseNum);
            // A heartbeat is queued on every 0.3-second pass, carrying the remaining time held
            // locally.
            SInstanceHeartBeat((int)currInstanceMode);
            // The value reaches zero only through a server reply, for example heartbeat status 3.
            // The panel is requested again on every pass while it stays at zero.
            if (instanceDatas[(int)currInstanceMode].remainSecond <= 0)
            {
                ShowContinelPanel();
            }
            yield return new WaitForSeconds(0.3f);
		}	
	}

    public void ShowContinelPanel()
    {
        Inventory.Instance.ShowContinelMinalPanel();
    }

	

	/// <summary>
	/// The exit is reported and the loop stopped before the world persistence is swapped back and
	/// the main scene loads.
	/// </summary>
	public void ExitMnies()
	{

        CharPrefs.Current().Save();
        SExitInstance((int) currInstanceMode);
		CloseTimer();
		if(fubenPanel)
		{
			fubenPanel.SetActive(false);
		}
		// Restores the world named by the DefaultWorld preference, replacing the instance folder
		// set in CreateMines.
		TerrainLoader.GlobalPersistence = GameObject.FindGameObjectWithTag("Terrain").GetComponent<WorldManager>().Load( PlayerPrefs.GetString( "DefaultWorld" ) );;
		// After the load, the instance timer table is removed and the skill points label is
		// rebound to the normal Table button.
		StartCoroutine(LoadSceneLogo("PlayingMobile",0.5f, 2f ,() => {
			
			var canvasobject = GameObject.Find("UI Root (2D)");
			if(canvasobject)
			{
				Transform minesTableTransform = canvasobject.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/MinesTabel");
				if(minesTableTransform)
				{
					UnityEngine.Object.Destroy(minesTableTransform.gameObject);
				}
			}
			
			var tempgameObject = GameObject.Find("MasterDatabase/Settings");
			
			if(tempgameObject)
			{
				StatsCollector statscollector = tempgameObject.GetComponent<StatsCollector>();
				
				if(statscollector)
				{					
					Transform temp_skillPointsLabelTransform = canvasobject.transform.Find("PlayerHUD/Panel2/Buttons/Transform/Tween/Table/XSkillsButton/Label");
					
					if(temp_skillPointsLabelTransform)
					{
						statscollector.skillPointsLabel = temp_skillPointsLabelTransform.GetComponent<UILabel>();
						statscollector.RefreshSkillPointsLabel();
					}
				}
			}
			
		}));
	}
	 
    public void getInstanceTimes()
    {
        instanceStatus = InstanceStatus.Status_GetTime;

        CMD_Instance_GetTimeUp sendCMD = new CMD_Instance_GetTimeUp();
        // UserID is a string; Convert.ToInt32 throws if it is not numeric.
        sendCMD.userId = Convert.ToInt32(LDUtil.UserID);
        sendCMD.uid = LDUtil.UID;
        BSClient.getInstance().AddToCommandList(sendCMD, getInstanceTimesCallback, false);
    }

    public void getInstanceTimesCallback(BaseDownCMD cmd)
    {
        CMD_Instance_GetTimeDown getTimeDownCMD = cmd as CMD_Instance_GetTimeDown;
        if (getTimeDownCMD.isOk == 1)
        {
            instanceStatus = InstanceStatus.Status_GetTimeResult;
            serverTime = getTimeDownCMD.time;
            // Keeps the shared time manager aligned with the server clock.
            LDTimeManager._instance.syncTime(serverTime);
            for (int i = 0; i < getTimeDownCMD.count; i++)
            {
				// Ids at or above MAX_MODE are ignored, so unknown instances from the server never
				// index past the array.
				if(getTimeDownCMD.InstanceDetail_igt_array[i].instanceId >= (int)InstanceMode.MAX_MODE)
					continue;
                instanceDatas[ getTimeDownCMD.InstanceDetail_igt_array[i].instanceId ].remainSecond = getTimeDownCMD.InstanceDetail_igt_array[i].remainTime;
                // Refresh time and diamond cost are stored only for instances with no time left;
                // otherwise the earlier values stay (the cost defaults to 50).
                if(instanceDatas[ getTimeDownCMD.InstanceDetail_igt_array[i].instanceId ].remainSecond == 0)
                {
					instanceDatas[ getTimeDownCMD.InstanceDetail_igt_array[i].instanceId ].instanceRefeshTime = getTimeDownCMD.InstanceDetail_igt_array[i].refreshTime;
					instanceDatas[ getTimeDownCMD.InstanceDetail_igt_array[i].instanceId ].instanceCost = getTimeDownCMD.InstanceDetail_igt_array[i].diamondCost;
                }
            }
        }
    }

    public void SEntryInstance(int instanceId)
    {
        instanceStatus = InstanceStatus.Status_EntryInstance;

        CMD_Instance_EntryInstanceUp sendCMD = new CMD_Instance_EntryInstanceUp();
        sendCMD.userId = Convert.ToInt32(LDUtil.UserID);
        sendCMD.uid = LDUtil.UID;
        sendCMD.instanceId = instanceId;
        BSClient.getInstance().AddToCommandList(sendCMD, REntryInstance, false);
    }

    public void REntryInstance(BaseDownCMD cmd)
    {
        CMD_Instance_EntryInstanceDown entryInstanceDown = cmd as CMD_Instance_EntryInstanceDown;
        // Status 1 accepts entry; any other status records a timeout.
        if (entryInstanceDown.isOk == 1)
        {
            lastHeartBeatTime = DateTime.Now;
            instanceDatas[entryInstanceDown.instanceId].remainSecond = entryInstanceDown.remainTime;

            instanceStatus = InstanceStatus.Status_HeartBeat;
        }
        else
        {
            instanceStatus = InstanceStatus.Status_TimeOut;
        }
    }

    public void SInstanceHeartBeat(int instanceId)
    {
        CMD_Instance_HeartBeatUp sendCMD = new CMD_Instance_HeartBeatUp();
        sendCMD.instanceId = instanceId;
        sendCMD.remainTime = instanceDatas[instanceId].remainSecond;
        sendCMD.userId = Convert.ToInt32(LDUtil.UserID);
        sendCMD.uid = LDUtil.UID;
        BSClient.getInstance().AddToCommandList(sendCMD, RInstanceHeartBeat, false);
    }

    public void RInstanceHeartBeat(BaseDownCMD cmd)
    {
        CMD_Instance_HeartBeatDown down = cmd as CMD_Instance_HeartBeatDown;
        // Status 1 refreshes the heartbeat clock and the remaining time. Status 3 zeroes the time,
        // which makes the loop show the continue panel. Other codes change nothing, so the
        // 10-second exit check fires if they continue.
        if (down.isOk == 1)
        {
            lastHeartBeatTime = DateTime.Now;
            instanceDatas[down.instanceId].remainSecond = down.remainTime;
        }
        else if (down.isOk == 3)
        {
            instanceDatas[down.instanceId].remainSecond = 0;
        }
    }

    //退出副本
    private void SExitInstance(int instanceId)
    {
        CMD_Instance_ExitInstanceUp sendCMD = new CMD_Instance_ExitInstanceUp();
        sendCMD.instanceId = instanceId;
        sendCMD.userId = Convert.ToInt32(LDUtil.UserID);
        sendCMD.uid = LDUtil.UID;
        BSClient.getInstance().AddToCommandList(sendCMD, RExitInstance, false);
    }

    private void RExitInstance(BaseDownCMD cmd)
    {
        CMD_Instance_ExitInstanceDown down = cmd as CMD_Instance_ExitInstanceDown;
        if (down.isOk == 1)
        {
            // The server's remaining time after exit is kept for the next entry.
            instanceDatas[down.instanceId].remainSecond = down.remainTime;
        }
    }
	
	/// <summary>
	/// Fades a full-screen black backdrop and the mode logo in over fadeLength, then loads level
	/// asynchronously with progress on the loading bar. It waits one second, fades out, cleans up
	/// and calls afterLoad. Both fade objects use DontDestroyOnLoad so they cover the screen across
	/// the scene change.
	/// </summary>
	IEnumerator LoadSceneLogo(string level, float fadeLength,float fadeBackLength ,Action afterLoad)
	{		
		GameObject  temp_loadingBar = (GameObject.Instantiate(loadingbar) as GameObject);
		
		LoadWithProgress loading = null;
		
		if(temp_loadingBar)
		{
			loading = temp_loadingBar.GetComponent<LoadWithProgress>();
		}

		// A 1x1 black texture stretched to serve as the backdrop.
		Texture2D fadeTexture = new Texture2D(1,1);
		fadeTexture.SetPixel(0,0,Color.black);
		fadeTexture.Apply();
		
		GameObject backgroung = new GameObject("backgroung");
		backgroung.layer = 24;
		backgroung.AddComponent<GUITexture>();
		backgroung.transform.position = new Vector3(0.5f, 0.5f,0f);
		backgroung.guiTexture.texture = fadeTexture;
		DontDestroyOnLoad(backgroung);
		
		
		GameObject fadeLogo = new GameObject("fadeLogo");
		fadeLogo.layer = 24;
		fadeLogo.AddComponent<GUITexture>();
		fadeLogo.transform.position = new Vector3(0f,0f,1f);
		fadeLogo.transform.localScale = new Vector3(0.03f,0.03f,1f);
		if(logoTextures.Length > (int)Initmode)
		{
			fadeLogo.guiTexture.texture = logoTextures[(int)Initmode];
		}
		fadeLogo.AddComponent<GUITextureScale>();
		DontDestroyOnLoad(fadeLogo);
		
		Color col1 = backgroung.guiTexture.color;
		Color col2 = fadeLogo.guiTexture.color;
		col1.a = 0;
		col2.a = 0;
		float time =0f;
		while(time<fadeLength)
		{
			time += Time.deltaTime;
			
			// Example: with fadeLength 0.5 and 0.25 s elapsed, alpha is 0.5.
			float alpha = Mathf.InverseLerp(0f,fadeLength,time);
			col1.a = alpha;
			col2.a = alpha;
			
			backgroung.guiTexture.color = col1;
			fadeLogo.guiTexture.color = col2;
			
			yield return 0;
		}
		col1.a = 1.0f;
		col2.a = 1.0f;
		backgroung.guiTexture.color = col1;
		fadeLogo.guiTexture.color = col2;

		AsyncOperation async = Application.LoadLevelAsync(level);


		
		while( !async.isDone )
        {
			if(loading)
			{
				// Example: progress 0.45 shows 45%.
				loading.lable.text = (int)(async.progress * 100) + "%";
				loading.slider.sliderValue = async.progress;
			}
			yield return 0;
		}

		yield return new WaitForSeconds(1.0f);
		
		time = 0;
		while(time<fadeBackLength)
		{
			time+=Time.deltaTime;
			
			time += Time.deltaTime;
			
			// The reversed bounds make alpha fall from 1 toward 0 as time grows.
			float alpha = Mathf.InverseLerp(fadeBackLength,0f,time);
			
			col1.a = alpha;
			col2.a = alpha;
			
			backgroung.guiTexture.color = col1;
			fadeLogo.guiTexture.color = col2;
			
			yield return new WaitForEndOfFrame();
		}
		
		col1.a = 0;
		col2.a = 0;
		
		backgroung.guiTexture.color = col1;
		fadeLogo.guiTexture.color = col2;
		
		Destroy(backgroung);
		Destroy(fadeLogo);

		// Frees assets left over from the previous scene.
		Resources.UnloadUnusedAssets();
		
		// Called without a null check; every caller here passes a callback.
		afterLoad();

	}
	/// <summary>
	/// MAX_MODE is a count marker rather than a playable mode; it sizes instanceDatas and bounds
	/// server ids.
	/// </summary>
	public enum InstanceMode
    {
        Mines = 0,
        Mineral,
		MAX_MODE
    }

    /// <summary>
    /// Stages of the server exchange, recorded in instanceStatus.
    /// </summary>
    public enum InstanceStatus
    {
        Status_GetTime,
        Status_GetTimeResult,
        Status_EntryInstance,
        Status_HeartBeat,
        Status_HeartBeatTimeOut,
        Status_TimeOut
    }

    /// <summary>
    /// Per-mode server timing: the remaining seconds, plus the refresh time and diamond cost
    /// reported when no time remains.
    /// </summary>
    public class InstanceData
    {
        public int remainSecond;//副本剩余时间
        public long instanceRefeshTime;
        public int instanceCost = 50;
    }
}
