/*
 * Gates entry to two timed instance scenes, Mineral and Farm, and returns the player to
 * PlayingMobile. The "fuben" PlayerPrefs key records the current scene, with 0 for the world, 1
 * for Mineral and 2 for Farm. Awake seeds it from sceneIndex, and the entry methods branch on it.
 * Entry needs server time and a clock inside the event window. Every scene change goes through
 * LoadLvl, which fades out, spawns a hint and fades the loading screen in.
 */
using System;
using System.Collections;
using UnityEngine;
using Syravia.MathLib;

public class LDBFubenManager : MonoBehaviour {
	
	public int sceneIndex;
	
	public GameObject progressBar;
	
	public GameObject loadingScreen;
	
	public GameObject hintPrefab ;
	
	public Inventory inventory;
	
	public GameObject fubenCamera;
	
	private Transform player ;
	
	
	private DateTime  nowTime;
	
	private bool askTime ;
	
	[HideInInspector]
	public static LDBFubenManager  instance ;
	
	
	public bool debug = true ;
	
	
	#region 初始化
	
	void Awake(){
		
		
		instance = this ;
		
		// Written on every scene load, so the key matches the scene that owns this manager.
		PlayerPrefs.SetInt("fuben", sceneIndex);

	}
	
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
    #endregion
	
	#region 外部接口
	public void MineralWorld(){
		try	{
			// Without server time no window check is possible, so the player is sent back to game
			// mode.
			if (LDGameState.hasGetServerTime) {
				GetTimeSuccessBackMineral();
			} else {
				Notify.Notification("请连接网络",Color.red, 2);
				inventory.GameMode();
			}
		} catch(Exception) {
			inventory.GameMode();
			Notify.Notification ("网络无法连接", Color.red, 2);
		}
    }
	
	public void FarmlWorld(){
		try {
			if(LDGameState.hasGetServerTime) {
				GetTimeSuccessBackFarm();
			} else {
				Notify.Notification("请连接网络",Color.red, 2);
				inventory.GameMode();
			}
		} catch (Exception) {
			inventory.GameMode();
			Notify.Notification ("网络无法连接", Color.red, 2);	
		}
    }
	
	#endregion
	
	#region 内部数据
	
	
	
	private void GetTimeSuccessBackMineral(){
		
		nowTime = LDUtil.GetCurrentTime();
		// Minutes must be 31 to 44, so 20:30 is rejected and 20:44 accepted.
		if(nowTime.Hour== 20&&nowTime.Minute>30 && nowTime.Minute<45){
			switch (PlayerPrefs.GetInt("fuben")){
			// Called from the world, the key is set and saved before the scene loads.
			case 0:
				inventory.KillGUI();
				PlayerPrefs.SetInt("fuben", 1);
				PlayerPrefs.Save();
				LDGameState.Act1 = true;
				LoadLvl("Mineral");
				break;
			// Called from inside Mineral, it exits back to the world.
			case 1:
				inventory.KillGUI();
				BackTOWorld();
				break;
			// Called from inside Farm, Mineral entry is refused.
			case 2:
				Notify.Notification("未开始",Color.red,2);
				break;
			default:
				break;
			}
		}else{
			Notify.Notification("未开始",Color.red,2);
		}
	}
	
	private void GetTimeSuccessBackFarm(){
		
		nowTime = LDUtil.GetCurrentTime();
		Dbg.ERROR_MSG(nowTime.Hour);
		// The farm window is 12:31 to 12:44. The case roles are swapped: 2 exits and 1 is refused.
		if(nowTime.Hour==12&&nowTime.Minute>30&&nowTime.Minute<45){
			switch (PlayerPrefs.GetInt("fuben")){
			case 0:
				inventory.KillGUI();
				PlayerPrefs.SetInt("fuben",2);
				PlayerPrefs.Save();
				LDGameState.Act2 = true;
				LoadLvl("Farm");
				break;
			case 1:
				Notify.Notification("未开始",Color.red,2);
				break;
			case 2:
				inventory.KillGUI();
				BackTOWorld();
				break;
			default:
				break;
			}
		}else{
			Notify.Notification("未开始",Color.red,2);
		}
	}
	
	/// <summary>
	/// Resets the key to the world value before loading the world scene.
	/// </summary>
	public void BackTOWorld(){
		PlayerPrefs.SetInt("fuben",0);
		PlayerPrefs.Save();
		LoadLvl("PlayingMobile");
	}
	
	
	
	/// <summary>
	/// 载入场景
	/// </summary>
	/// <param name="lvl"></param>
	public void LoadLvl(string lvl){
		
		// fade, change level and fade back in
		LevelLoadFade.FadeAndLoadLevel(lvl, Color.black, 2f, 2f, progressBar);
		
		// The hint is spawned at this manager's position and rotation.
		Instantiate(hintPrefab, this.transform.position, this.transform.rotation);
		
		// fade the loading screen in
		Hashtable h = new Hashtable();
		// FadeFrom starts the loading screen at alpha 0 and animates to its current alpha over 2
		// seconds, with no delay.
		h.Add("alpha", 0);
		h.Add("time", 2f);
		h.Add ("delay", 0);
		iTween.FadeFrom(loadingScreen, h);
		loadingScreen.SetActive(true);
	}
	#endregion
}
