/*
 * Debug actions run from the inspector's context menu: clearing all prefs, deleting world or
 * character folders, granting invincibility or diamonds, logging pause state, advancing the
 * current quest, and placing or clearing a block at position. Awake records the instance and then
 * destroys its own GameObject, so at runtime the component is removed at the end of that frame.
 * The folder paths follow the same per-user layout as the save code, falling back to shared
 * folders when no user id is set.
 */
using UnityEngine;
using Syravia.Terrain.chunk;
using System.IO;

public class clzHelper : MonoBehaviour {

	private static clzHelper _instance;
	public static clzHelper Instance
	{
		get { return _instance; }
	}

	public Vector3 position;
	void Awake()
	{
		_instance = this;
		Destroy(gameObject);
	}

	[ContextMenu("删除注册表")]
	public void DeletePrefs()
	{
		// Clears every PlayerPrefs key, including "LdRole".
		playerPrefManager.deleteAll ();
	}

	[ContextMenu("删除世界")]
	public void DeleteWorlds()
	{
		string path;
		
		if (!string.IsNullOrEmpty(LDUtil.UserID))
		{
			path =Path.Combine(Application.persistentDataPath,LDUtil.UserID+"/worlds");
		}else{
			path = Path.Combine(Application.persistentDataPath,"worlds");
		}
		
		DirectoryInfo dir = new DirectoryInfo(path);
		// Recursive delete; throws if the folder does not exist.
		dir.Delete(true);
	}

	[ContextMenu("删除人物")]
	public void DeleteCharacters()
	{
		string path;
		
		if (!string.IsNullOrEmpty(LDUtil.UserID))
		{
			path =Path.Combine(Application.persistentDataPath,LDUtil.UserID+"/characters");
		}else{
			path = Path.Combine(Application.persistentDataPath,"characters");
		}
		DirectoryInfo dir = new DirectoryInfo(path);
		dir.Delete(true);
	}

	[ContextMenu("无限能量")]
	public void MakeInvincible()
	{
		GameObject Attributes = GameObject.Find ("Attributes");
		if (Attributes == null)
		{
			Dbg.ERROR_MSG("需要进入游戏场景");
			return;
		}
		// Every CharacterAttributeScaled under "Attributes" becomes invincible.
		CharacterAttributeScaled[] cas = Attributes.transform.GetComponentsInChildren<CharacterAttributeScaled> ();
		foreach (CharacterAttributeScaled ca in cas) {
			ca.invincible=true;
		}
	}

	[ContextMenu("大量钻石")]
	public void AwardDiamonds()
	{
		DiamondManager.Award (800000, DiamondManager.DiamondSource.DIAMONDSOURCE_TEST);

	}

	[ContextMenu("是否暂停")]
	public void LogPause()
	{
		
		Dbg.DEBUG_MSG(WindowManager.IsPause);
		
	}

	[ContextMenu("完成任务")]
	public void AdvanceQuest()
	{
		
		QuestManager.instance.currentQuest.AdvanceNext();
			
	}

	[ContextMenu("test_create")]
	public void PlaceCoalOre()
	{
		IWorld world = MasterDatabase.instance.terrain.world;
		Block block = new Block(BlockTypes.CoalOre);
		// The int casts truncate toward zero, e.g. (3.7, -1.2, 0) targets (3, -1, 0).
		world[(int)position.x, (int)position.y, (int)position.z]= block;
	}

	
	[ContextMenu("test_del")]
	public void ClearBlock()
	{
		IWorld world = MasterDatabase.instance.terrain.world;
		Block block = new Block(BlockTypes.None);
		world[(int)position.x, (int)position.y, (int)position.z]= block;
	}
	



}
