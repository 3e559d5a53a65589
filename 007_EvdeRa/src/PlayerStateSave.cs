/*
 * Loads and periodically saves the player's persistent state. Start reads data after the first
 * frame ends and then runs an endless autosave loop. Each save pass broadcasts SaveCharacterData,
 * which writes experience, stats, plants, quests, tilt calibration, world time, last position and
 * terrain. Diamond data is then uploaded or saved locally.
 */
using UnityEngine;
using System.Collections;
using Syravia.Terrain.chunk;
using Syravia.MathLib;

public class PlayerStateSave : MonoBehaviour
{
	public Transform player;
	public TouchLook[] touchLook;
	public TerrainLoader terrain;
	public StatsCollector stats;
	public DayTimeManager time;
	public GameSettings settings;
	public Inventory inventory;
	public TerrainAwareSpawner playerSpawner;
	public QuestManager quest;
	
	PlayerHealth playerhp;

	public bool autoSave = true;
	public float saveEvery = 300f;
	
	private Vector3 pos;

	// Use this for initialization
	void Start () {
		playerhp = GetComponent<PlayerHealth>();
		StartCoroutine(Load());
		StartCoroutine(AutoSave());
	}
	
	/// <summary>
	/// Waiting for the end of the frame lets other components finish Start before saved data is
	/// applied.
	/// </summary>
	IEnumerator Load() {

		yield return new WaitForEndOfFrame();
	
		LoadCharacterData();
		inventory.playerLockedRows.Init(GetComponent<Experience>());
	}
	
	/// <summary>
	/// Stops both the pending load and the autosave loop.
	/// </summary>
	public void StopCoroutines() {
		StopAllCoroutines();
	}
	
	/// <summary>
	/// The interval is read from PlayerPrefs on each pass, 300 seconds by default. Saving is
	/// skipped while the player is dead.
	/// </summary>
	IEnumerator AutoSave() {


		while(true) {
			yield return new WaitForSeconds(PlayerPrefs.GetFloat("Save Every", 300));
		
		if(autoSave && !playerhp.IsDead()) {
			Dbg.DEBUG_MSG("Saving character data");
			BroadcastMessage("SaveCharacterData");
				// Diamond data goes to the cloud when a network is available, and only to local
				// storage otherwise.
				if (LDUtil.HasNet()) {
					DiamondDataPrefs.GetInstance().uploadToCloud();
				}else {
					DiamondDataPrefs.GetInstance().Save();
				}

				
		}
		}
	}
	
	
	public void SaveCharacterData() {
		
		GameObject player = GameObject.FindWithTag("Player");
		Experience playerExperience = player.GetComponent<Experience>();
		TouchControl pTouchControl = player.GetComponent<TouchControl>();
		
		playerExperience.Save();
		stats.Save();
		GrowingPlant.SaveData();
		if (QuestManager.instance!=null) {
			QuestManager.instance.Save();
		}
		
		PlayerPrefs.SetFloat("Tilt Calibrate X", pTouchControl.tilt.calibrate.x);
		PlayerPrefs.SetFloat("Tilt Calibrate Y", pTouchControl.tilt.calibrate.y);
		PlayerPrefs.SetFloat("Tilt Calibrate Z", pTouchControl.tilt.calibrate.z);


				
		SaveTime();
		
		playerSpawner.SaveLastPos();
		
		terrain.Save();
	
		Notify.Notification(T.UI("Saving..."), Color.green, 2);
	
		Dbg.DEBUG_MSG("Saved Succesfully");
	}
	
	public void LoadCharacterData() {
		
		LoadTime();
		GameObject player = GameObject.FindWithTag("Player");
		TouchControl pTouchControl = player.GetComponent<TouchControl>();
		
		// Missing calibration keys default each axis to 0.
		pTouchControl.tilt.calibrate.x = PlayerPrefs.GetFloat("Tilt Calibrate X", 0);
		pTouchControl.tilt.calibrate.y = PlayerPrefs.GetFloat("Tilt Calibrate Y", 0);
		pTouchControl.tilt.calibrate.z = PlayerPrefs.GetFloat("Tilt Calibrate Z", 0);
		
		Notify.Notification(T.UI("Load Successful"), Color.green, 2);
	
		
		Dbg.DEBUG_MSG("Load Succesfull");
	}
	
	public void DeleteCharacterData() {
		Dbg.DEBUG_MSG("Attempted to delete character data", gameObject);



	}
	
	/// <summary>
	/// A stored value of -1 or below counts as absent and keeps the current dayStart. Load
	/// exceptions are swallowed with the same effect.
	/// </summary>
	public void LoadTime() {
		
		IWorldPersistence iwp = terrain.world.persistence;
		try {
		if(iwp.LoadFloat("time.dat", -1)>=0){
			time.dayStart = iwp.LoadFloat("time.dat", -1);
		      }

		} catch(System.Exception) {
		}
	
	}
	
	public void SaveTime() {
		IWorldPersistence iwp = terrain.world.persistence;;
		iwp.Save("time.dat", time.time);
	}	
}
