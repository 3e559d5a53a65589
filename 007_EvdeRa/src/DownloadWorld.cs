/*
 * A Unity UI component that lists the account's five server worlds and five server characters. It
 * downloads a chosen entry, or the whole cloud save, into the player's persistent data folder.
 * Each download takes two requests: the first returns an MD5 and a URL, and the second fetches the
 * bytes. Worlds and full saves are verified and unpacked on a worker thread, while characters are
 * verified and written in the callback itself. Those steps report progress through
 * downloadStatusEnum, which Update reads every frame to redraw the status panel until it reaches a
 * final state.
 */
using UnityEngine;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class DownloadWorld : MonoBehaviour {
	public List<UILabel> worldsName;
	public List<GameObject> downloadBtns;
	public WorldManager worldManager;

	public List<UILabel> charactersName;
	public List<GameObject> downloadCharacterBtns;
	
	public GameObject notificationPanel;
	public GameObject replaceLocalPanel;
	public UILabel replaceLocalText;

	public GameObject replaceLocalCharacterPanel;
	public UILabel replaceLocalCharacterText;

	public GameObject downloadStatusPanel;
	public UILabel downloadStatusTitle;
	public UILabel downloadStatusText;
	public GameObject downloadStatusOkBtn;
	public GameObject downloadStatusCancelBtn;
	/// <summary>
	/// Set true when a download starts; Update clears it after drawing a success or failure state,
	/// so the panel stops repainting.
	/// </summary>
	public bool isStatusPanelUpdate;
	/// <summary>
	/// Written by network callbacks and the worker thread without locking, and read every frame by
	/// Update.
	/// </summary>
	public DownloadStatusEnum downloadStatusEnum;
	
	public bool isAlreadyExits;

	/// <summary>
	/// Root for all saved data: persistentDataPath, or a subfolder named by LDUtil.UserID when one
	/// is set. Computed in OnEnable.
	/// </summary>
	public string pathBasicStr;
	public string downloadFilePath;
	/// <summary>
	/// Zero-based slot taken from the clicked button's parent name. Worlds and characters share it,
	/// so the most recent click decides which name later steps use.
	/// </summary>
	private int downloadIndex;
	private Thread downloadThread;
	/// <summary>
	/// Kept in a field so the worker thread can rewrite and hash the archive after the callback has
	/// returned.
	/// </summary>
	private byte[] downloadZipBytes;
	private string bytesMD5Str;

	private string[] localCharacterArray;

	void OnEnable(){
		// For example, a user id "u1" gives persistentDataPath/u1, with the zip at
		// persistentDataPath/u1/download.zip.
		pathBasicStr = string.IsNullOrEmpty(LDUtil.UserID) ? Application.persistentDataPath : Path.Combine(Application.persistentDataPath, LDUtil.UserID);
		downloadFilePath = Path.Combine(pathBasicStr, "download.zip");
		// A snapshot of local character names taken on enable; the downloads below do not refresh
		// it.
		localCharacterArray = CharPrefs.GetCharacters().ToArray();
		// Both branches refresh the same way, so the lists show whatever AccountModel already
		// holds when the panel opens.
		if(AccountModel.GetInstance().IsLogin)
		{
			RefreshServerWorldList();
			RefreshServerCharacterList();
		}
		else
		{
			RefreshServerWorldList();
			RefreshServerCharacterList();
		}
		// Each OnEnable adds both handlers again. After several enables, one login redraws the
		// lists once per added pair.
		AccountModel.GetInstance().LoginSuccessDelegate += RefreshServerWorldList;
		AccountModel.GetInstance().LoginSuccessDelegate += RefreshServerCharacterList;
	}

	void RefreshServerWorldList()
	{
		// The fixed count of five matches AccountModel's five slots and needs worldsName and
		// downloadBtns to hold at least five entries.
		for (int i = 0; i < 5; i++)
		{
			if(AccountModel.GetInstance().serverWorldList[i] == null)
			{
				// A null slot shows the empty marker in red and hides its download button, so only
				// filled slots can start a download.
				worldsName[i].text = "[空]";
				worldsName[i].color = Color.red;
				downloadBtns[i].SetActive(false);
			}
			else
			{
				worldsName[i].text = AccountModel.GetInstance().serverWorldList[i];
				worldsName[i].color = Color.white;
				downloadBtns[i].SetActive(true);
			}
		}
	}

	void RefreshServerCharacterList()
	{
		for (int i = 0; i < 5; i++)
		{
			if(AccountModel.GetInstance().serverCharacterList[i] == null)
			{
				charactersName[i].text = "[空]";
				charactersName[i].color = Color.red;
				downloadCharacterBtns[i].SetActive(false);
			}
			else
			{
				charactersName[i].text = AccountModel.GetInstance().serverCharacterList[i];
				charactersName[i].color = Color.white;
				downloadCharacterBtns[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// 检查本地是否已经存在同名，如果有，询问是否覆盖。
	/// </summary>
	/// <param name="downloadBtn">Download button.</param>
	void DownloadBtnClick(GameObject downloadBtn)
	{
		if(!AccountModel.GetInstance().IsCanDownLoad())
		{
			Notify.Notification("距离上次下载30分钟才能再次下载", Color.red, 2f);
			return;
		}
		// The button's parent GameObject is named with the zero-based slot, e.g. parent "2"
		// selects the third world. A non-numeric name throws FormatException.
		downloadIndex = System.Convert.ToInt32(downloadBtn.transform.parent.name);
		for (int i = 0; i < worldManager.List().Count; i++) {
			// Matches on the exact name. On a match it shows the overwrite confirmation and
			// returns without downloading.
			if(worldManager.List()[i].name == AccountModel.GetInstance().serverWorldList[downloadIndex])
			{
				isAlreadyExits = true;
				notificationPanel.SetActive(true);
				replaceLocalPanel.SetActive(true);
				replaceLocalText.text = string.Format("确认要将服务器地图“{0}”覆盖到本地同名地图？", worldManager.List()[i].name);
				return;
			}
		}
		isAlreadyExits = false;
		DownloadMapDir();
	}

	void DownloadMapDir()
	{
		notificationPanel.SetActive(true);
		downloadStatusPanel.SetActive(true);
		StatusPanelInitial();
		downloadStatusEnum = DownloadStatusEnum.Downloading;
		isStatusPanelUpdate = true;
		string url = URLs.DownloadWorld + "?";
		url = url + "userId=" + LDUtil.UserID;
		// Server slots are 1-based, so local slot 2 is sent as index=3.
		url = url + "&index=" + (downloadIndex + 1).ToString();
		url += "&protocal=279";
		url += "&ver=13.5.1";
		
		// This request only returns the archive's MD5 and URL; GetUrlResult then requests the
		// bytes.
		LoginView._inst.NetResquest(url, GetUrlResult, GameCommon.TIMEOUT);
	}

	void GetUrlResult(Dictionary<string, object> table)
	{
		if(table["result"].ToString() == "1")
		{
			Dictionary<string, object> profile = table["profile"] as Dictionary<string,object>;
			// Kept so the worker thread can compare it with the hash of the downloaded bytes.
			bytesMD5Str = profile["md5"].ToString();
			string _url = profile["downloadURl"].ToString();

			LoginView._inst.NetResquest(_url, DownWorldResult, GameCommon.TIMEOUT, false, null, false, null, true);
		}
		else
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	void DownWorldResult(Dictionary<string, object> table)
	{
		try{
			// If "data" is not a byte array, the cast gives null and WriteAllBytes throws, which
			// the catch reports as a network error.
			downloadZipBytes = table["data"] as byte[];
			File.WriteAllBytes(downloadFilePath, downloadZipBytes);
			// Verification and unpacking run off the main thread. The download time is recorded
			// once the thread starts, before the archive has been checked.
			downloadThread = new Thread(DirDownloadMapFunc);
			downloadThread.Start();
			AccountModel.GetInstance().SetDownloadTime();
		}catch(System.Exception e)
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	void DirDownloadMapFunc()
	{
		try{
			File.WriteAllBytes(downloadFilePath, downloadZipBytes);
			downloadStatusEnum = DownloadStatusEnum.Verifying;

//verify
            string temp = CharPrefs.GetMD5HashFromByte(downloadZipBytes);
            // A hash mismatch stops before anything on disk is changed, apart from the zip file.
            if (bytesMD5Str != temp)
            {
                downloadStatusEnum = DownloadStatusEnum.Error_NetError;
				return;
            }

			//Uncompress
			downloadStatusEnum = DownloadStatusEnum.Uncompressing;

			// The folder is named after the server's world name, e.g. "Forest" gives worlds/Forest
			// under pathBasicStr.
			string worldDir = Path.Combine(pathBasicStr, "worlds/" + AccountModel.GetInstance().serverWorldList[downloadIndex]);
			// Rejects a name that resolves outside the worlds folder, such as one containing "..",
			// before anything is deleted.
			if(!IsInsideFolder(Path.Combine(pathBasicStr, "worlds"), worldDir))
			{
				downloadStatusEnum = DownloadStatusEnum.Error_NetError;
				return;
			}

			//Unpack beside the world first, so a broken archive leaves the world as it was
			string stagingDir = Path.Combine(pathBasicStr, "download");
			// A staging folder left by an earlier run is removed so its files cannot mix with the
			// new archive.
			if(Directory.Exists(stagingDir))
				Directory.Delete(stagingDir, true);
			Directory.CreateDirectory(stagingDir);
			if(!Zipper.UnzipFolder(downloadFilePath, stagingDir))
			{
				downloadStatusEnum = DownloadStatusEnum.Map_Broken;
				return;
			}

			//Delete same-name world
			DirectoryInfo dir = new DirectoryInfo(worldDir);
			if(dir.Exists)
			{
				// The old world is removed only after the archive has unpacked; the staging folder
				// then takes its place.
				dir.Delete(true);
			}
			// Creates the worlds folder if needed, because Directory.Move needs the destination's
			// parent to exist.
			dir.Parent.Create();
			Directory.Move(stagingDir, worldDir);
			downloadStatusEnum = DownloadStatusEnum.Success;
			// Only this path deletes the zip; on failure it stays until ShutdownThread runs.
			DeleteZip();
			
			//download MapDir finished
			Dbg.DEBUG_MSG("=======================download success");
		}
		catch(System.Exception e)
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	private static bool IsInsideFolder(string baseDir, string path)
	{
		char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
		// Both paths become absolute with trailing separators trimmed, and the base gets exactly
		// one separator back, so a sibling such as worlds2 does not count as inside worlds.
		// Example: base /d/worlds and path /d/worlds/../x resolve to /d/x, which is rejected. The
		// comparison is ordinal and so case-sensitive.
		string fullBase = Path.GetFullPath(baseDir).TrimEnd(separators) + Path.DirectorySeparatorChar;
		string fullPath = Path.GetFullPath(path).TrimEnd(separators);
		return fullPath.StartsWith(fullBase, System.StringComparison.Ordinal);
	}

	void DeleteZip()
	{
		FileInfo zipFile = new FileInfo(downloadFilePath);
		if(zipFile.Exists)
		{
			zipFile.Delete();
		}
	}

	/// <summary>
	/// 检查本地是否已经存在同名，如果有，询问是否覆盖。
	/// </summary>
	/// <param name="downloadBtn">Download button.</param>
	void DownloadCharacterBtnClick(GameObject downloadBtn)
	{
		// Counts the snapshot taken in OnEnable, so five or more local characters blocks any
		// character download.
		if(localCharacterArray.Length>=5)
		{
			Notify.Notification("本地角色存档超过5个，请删除后重试", Color.red, 2f);
			return;
		}
		if(!AccountModel.GetInstance().IsCanDownLoad())
		{
			Notify.Notification("距离上次下载30分钟才能再次下载", Color.red, 2f);
			return;
		}
		downloadIndex = System.Convert.ToInt32(downloadBtn.transform.parent.name);
		for (int i = 0; i < localCharacterArray.Length; i++) {
			if(localCharacterArray[i] == AccountModel.GetInstance().serverCharacterList[downloadIndex])
			{
				isAlreadyExits = true;
				notificationPanel.SetActive(true);
				replaceLocalCharacterPanel.SetActive(true);
				replaceLocalCharacterText.text = string.Format("确认要将服务器角色“{0}”覆盖到本地同名角色？", localCharacterArray[i]);
				return;
			}
		}
		isAlreadyExits = false;
		DownloadCharacterDir();
	}
	
	void DownloadCharacterDir()
	{
		notificationPanel.SetActive(true);
		downloadStatusPanel.SetActive(true);
		StatusPanelInitial();
		downloadStatusEnum = DownloadStatusEnum.Downloading;
		isStatusPanelUpdate = true;
		string url = URLs.DownloadCharacter + "?";
		url = url + "userId=" + LDUtil.UserID;
		url = url + "&index=" + (downloadIndex + 1).ToString();
		url += "&protocal=279";
		url += "&ver=13.5.1";

		LoginView._inst.NetResquest(url, GetCharacterUrlResult, GameCommon.TIMEOUT);
	}
	
	void GetCharacterUrlResult(Dictionary<string, object> table)
	{
		if(table["result"].ToString() == "1")
		{
			Dictionary<string, object> profile = table["profile"] as Dictionary<string,object>;
			bytesMD5Str = profile["md5"].ToString();
			string _url = profile["downloadURl"].ToString();
			LoginView._inst.NetResquest(_url, DownCharacterResult, GameCommon.TIMEOUT, false, null, false, null, true);
		}
		else
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}
	
	void DownCharacterResult(Dictionary<string, object> table)
	{
		try{
			downloadZipBytes = table["data"] as byte[];
			// Characters are verified and saved right here in the callback, with no worker thread
			// and no unpacking.
			downloadStatusEnum = DownloadStatusEnum.Verifying;
			//verify
			if(bytesMD5Str != CharPrefs.GetMD5HashFromByte(downloadZipBytes))
			{
				downloadStatusEnum = DownloadStatusEnum.Error_NetError;
				return;
			}
			string charDir = Path.Combine(pathBasicStr, "characters");
			// Saved as the name plus ".chr" in the characters folder, e.g. "Hero" becomes
			// characters/Hero.chr.
			string charFile = Path.Combine(charDir, AccountModel.GetInstance().serverCharacterList[downloadIndex] + ".chr");
			if(!IsInsideFolder(charDir, charFile))
			{
				downloadStatusEnum = DownloadStatusEnum.Error_NetError;
				return;
			}
			Directory.CreateDirectory(charDir);
			FileInfo fi = new FileInfo(charFile);
			if(fi.Exists)
			{
				fi.Delete();
			}
			File.WriteAllBytes(charFile, downloadZipBytes);
			// The download time is recorded only after the file is written, unlike the world and
			// full-save paths.
			AccountModel.GetInstance().SetDownloadTime();
			downloadStatusEnum = DownloadStatusEnum.Success;

		}catch(System.Exception e)
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	void StatusPanelInitial()
	{
		downloadStatusTitle.text = "下载中…";
		downloadStatusText.text = "正在下载，请稍候…";
		downloadStatusCancelBtn.SetActive(true);
		downloadStatusOkBtn.SetActive(false);
	}

	/// <summary>
	/// Aborts the worker thread if one was started, deletes the zip and closes the panels.
	/// downloadStatusEnum and isStatusPanelUpdate keep their current values.
	/// </summary>
	void ShutdownThread()
	{
		if(downloadThread != null)
			downloadThread.Abort();
		DeleteZip();
		downloadStatusPanel.SetActive(false);
		notificationPanel.SetActive(false);
	}

	void Update () {
		// In-progress states keep Cancel visible; any final state shows OK instead and stops the
		// polling.
		if(isStatusPanelUpdate)
		{
			switch(downloadStatusEnum)
			{
			case DownloadStatusEnum.Downloading:
				downloadStatusTitle.text = "下载中…";
				downloadStatusText.text = "正在下载，请稍候…";
				downloadStatusCancelBtn.SetActive(true);
				downloadStatusOkBtn.SetActive(false);
				break;
			case DownloadStatusEnum.Verifying:
				downloadStatusTitle.text = "下载中…";
				downloadStatusText.text = "正在验证，请稍候…";
				downloadStatusCancelBtn.SetActive(true);
				downloadStatusOkBtn.SetActive(false);
				break;
			case DownloadStatusEnum.Uncompressing:
				downloadStatusTitle.text = "下载中…";
				downloadStatusText.text = "正在解压，请稍候…";
				downloadStatusCancelBtn.SetActive(true);
				downloadStatusOkBtn.SetActive(false);
				break;
			case DownloadStatusEnum.Success:
				downloadStatusTitle.text = "下载成功";
				downloadStatusText.text = "成功下载服务器存档。";
				downloadStatusCancelBtn.SetActive(false);
				downloadStatusOkBtn.SetActive(true);
				isStatusPanelUpdate = false;
				break;
			// These four states share one failure message, while Version_Error has its own.
			case DownloadStatusEnum.Error_NetError:
			case DownloadStatusEnum.Map_Broken:
			case DownloadStatusEnum.Database_Error:
			case DownloadStatusEnum.Download_Cancel:
				downloadStatusTitle.text = "下载失败";
				downloadStatusText.text = "下载失败，请重新下载。";
				downloadStatusCancelBtn.SetActive(false);
				downloadStatusOkBtn.SetActive(true);
				isStatusPanelUpdate = false;
				break;
			case DownloadStatusEnum.Version_Error:
				downloadStatusTitle.text = "下载失败";
				downloadStatusText.text = "版本错误,请下载最新版进行游戏";
				downloadStatusCancelBtn.SetActive(false);
				downloadStatusOkBtn.SetActive(true);
				isStatusPanelUpdate = false;
				break;
			// Any other state leaves the panel unchanged and keeps polling.
			default:
				break;
			}
		}
	}
	
	/// <summary>
	/// 从云端下载.
	/// </summary>
	void DownloadFromCloudDir()
	{
		notificationPanel.SetActive(true);
		downloadStatusPanel.SetActive(true);
		StatusPanelInitial();
		downloadStatusEnum = DownloadStatusEnum.Downloading;
		isStatusPanelUpdate = true;
		string url = URLs.DownloadFromCloudPath + "?";
		url = url + "userId=" + LDUtil.UserID;
		url += "&protocal=279";
		url += "&ver=13.5.1";
		
		LoginView._inst.NetResquest(url, GetCloudUrlResult, GameCommon.TIMEOUT);
	}
	
	void GetCloudUrlResult(Dictionary<string, object> table)
	{
		if(table["result"].ToString() == "1")
		{
			// The cloud response nests its details under "object", not "profile" as in the world
			// and character calls.
			Dictionary<string, object> profile = table["object"] as Dictionary<string,object>;
			bytesMD5Str = profile["md5"].ToString();
			string _url = profile["downloadURl"].ToString();
			LoginView._inst.NetResquest(_url, DownloadAllResult, GameCommon.TIMEOUT, false, null, false, null, true);
		}
		else
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}
	
	void DownloadAllResult(Dictionary<string, object> table)
	{
		try{
			downloadZipBytes = table["data"] as byte[];
			File.WriteAllBytes(downloadFilePath, downloadZipBytes);
			downloadThread = new Thread(DirDownloadAllFunc);
			downloadThread.Start();
			AccountModel.GetInstance().SetDownloadTime();
		}catch(System.Exception e)
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}
	
	void DirDownloadAllFunc()
	{
		try{
			File.WriteAllBytes(downloadFilePath, downloadZipBytes);
			downloadStatusEnum = DownloadStatusEnum.Verifying;
			
			//verify
			if(bytesMD5Str != CharPrefs.GetMD5HashFromByte(downloadZipBytes))
			{
				downloadStatusEnum = DownloadStatusEnum.Error_NetError;
				return;
			}
			//Uncompress
			downloadStatusEnum = DownloadStatusEnum.Uncompressing;

			// The current worlds and characters folders move into backup, replacing any older
			// backup, before the archive is unpacked over pathBasicStr. If either folder is
			// missing, Directory.Move throws and the catch reports a network error.
			Directory.CreateDirectory(Path.Combine(pathBasicStr, "backup"));
			if (Directory.Exists(Path.Combine(pathBasicStr, "backup/worlds")))
				Directory.Delete(Path.Combine(pathBasicStr, "backup/worlds"), true);
			if (Directory.Exists(Path.Combine(pathBasicStr, "backup/characters")))
				Directory.Delete(Path.Combine(pathBasicStr, "backup/characters"), true);
			Directory.Move(Path.Combine(pathBasicStr, "worlds"), Path.Combine(pathBasicStr, "backup/worlds"));
			Directory.Move(Path.Combine(pathBasicStr, "characters"), Path.Combine(pathBasicStr, "backup/characters"));

			DirectoryInfo dir;

			dir = new DirectoryInfo(pathBasicStr);
			if (!dir.Exists)
			{
				dir.Create();
			}
			
			//A broken archive puts the backed-up folders back in place
			if(!Zipper.UnzipFolder(downloadFilePath, pathBasicStr))
			{
				// Characters are moved back first, then worlds, restoring the state from before
				// the unpack.
				IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/characters"), Path.Combine(pathBasicStr, "characters"));
				IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/worlds"), Path.Combine(pathBasicStr, "worlds"));
				downloadStatusEnum = DownloadStatusEnum.Map_Broken;
				return;
			}
			// The backup folders are kept after a successful unpack; only the zip is removed.
			downloadStatusEnum = DownloadStatusEnum.Success;
			DeleteZip();
			
			//download MapDir finished
			Dbg.DEBUG_MSG("=======================download success");
		}
		catch(System.Exception e)
		{
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}
}
