/*
 * Drives a save-sync panel that shows upload progress reported by SyncProfileManager and runs
 * cloud save downloads itself. Update polls two state machines every frame: the static upload
 * status owned by SyncProfileManager, and downloadStatusEnum, which network callbacks and a worker
 * thread advance. Download is a chain: DownloadFromCloud asks for a checksum and URL,
 * GetCloudUrlResult fetches the zip, and DownloadAllResult saves it and starts DirDownloadAllFunc
 * on a thread. That thread verifies the bytes, backs up the worlds, characters and Mines folders,
 * unzips into the account folder and moves the backups back if unpacking fails.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;

public class SyncProfile : MonoBehaviour
{	
	public GameObject notificationPanel;
	//上次上传时间显示
	public UILabel LastUploadTime;
	//读取服务器存档按钮
	public GameObject downloadBtn;
	//上传状态显示嵌板
	public GameObject uploadStatusPanel;
	//状态显示嵌板-标题文字
	public UILabel statusTitleText;
	//状态显示嵌板-描述文字
	public UILabel statusText;
	//状态显示嵌板-取消按钮
	public GameObject statusCancelBtn;
	//状态显示嵌板-确定按钮
	public GameObject statusOkBtn;
	//状态显示嵌板-是否处于下载状态
	bool isStatusPanelDownload = false;
	//状态显示嵌板-下载阶段状态
	DownloadStatusEnum downloadStatusEnum = DownloadStatusEnum.Downloading;
	//管理上传世界列表的脚本
	public WorldManager worldManager;
	//上传位置索引
	private int uploadLocationInt;

	//读取服务器存档-状态显示嵌板
	public GameObject downloadStatusPanel;
	//读取服务器存档-状态显示嵌板-标题文字
	public UILabel downloadStatusTitle;
	//读取服务器存档-状态显示嵌板-描述文字
	public UILabel downloadStatusText;
	//读取服务器存档-状态显示嵌板-确定按钮
	public GameObject downloadStatusOkBtn;
	//读取服务器存档-状态显示嵌板-取消按钮
	public GameObject downloadStatusCancelBtn;
	//替换本地存档提醒面板
	public GameObject replaceLocalPanel;
	public UILabel replaceLocalText;

	//自动上传开关
	public UICheckbox openAutoUpload;
	public UICheckbox closeAutoUpload;

	//下载线程
	private Thread downloadThread;
	//上传压缩完成标识
	private UploadStatusEnum uploadStatus = UploadStatusEnum.Compressing;
	//上传压缩后的zip文件二进制内容
	private byte[] zipByte;
	private string bytesmd5;

	//服务器返回的zip文档二进制内容
	private byte[] downloadZipBytes;
	/// <summary>
	/// Server-supplied MD5 of the zip, stored by GetCloudUrlResult and compared by the worker
	/// thread against the hash of the received bytes.
	/// </summary>
	private string bytesMD5Str;

	//本机存储的玩家数组
	string[] localCharacterArray;
	//上传文件存放路径及名称
	string uploadFilePath = string.Empty;
	//下载文件存放路径及名称
	string downloadFilePath = string.Empty;
	//根目录
	string pathBasicStr = string.Empty;
	//世界列表
	private List<WorldManager.WorldDescription> worldList;

	//存档下载界面 确定按钮身上的碰撞器
	BoxCollider downloadStatusOkCollider;
	//检查这个存档是否已经下载完毕
	bool isCompressComplete = false;

	void Start () {
		//下载服务器存档确定按钮碰撞器获取
		if(downloadStatusOkBtn)
		{
			// The collider is kept so that after a successful download the OK button can be shown
			// but not clickable until CheckUpgradeProfile sees the upgrade finish.
			downloadStatusOkCollider=downloadStatusOkBtn.GetComponent<BoxCollider>();
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		//更新状态显示嵌板的显示
		if(SyncProfileManager.isStatusPanelUpdate)
		{
			// Upload status is written by SyncProfileManager and only read here. The three
			// in-progress states keep Cancel visible and rewrite the texts every frame. Success
			// and the error states clear isStatusPanelUpdate, so they run once and the panel then
			// stays as drawn.
			switch (SyncProfileManager.uploadStatus)
			{
				case UploadStatusEnum.Compressing:
				{
					statusCancelBtn.SetActive(true);
					statusOkBtn.SetActive(false);
					statusTitleText.text = "上传中…";
					statusText.text = "正在压缩，请稍候…";
					break;
				}

				case UploadStatusEnum.Uploading:
				{
					statusCancelBtn.SetActive(true);
					statusOkBtn.SetActive(false);
					statusTitleText.text = "上传中…";
					statusText.text = "正在上传，请稍候…";
					break;
				}

				case UploadStatusEnum.Verifying:
				{
					statusCancelBtn.SetActive(true);
					statusOkBtn.SetActive(false);
					statusTitleText.text = "上传中…";
					statusText.text = "正在验证，请稍候…";
					break;
				}

				case UploadStatusEnum.Success:
				{
					UploadSuccess();
					SyncProfileManager.isStatusPanelUpdate = false;
					break;
				}

				case UploadStatusEnum.Error_NetError:
				{
					statusCancelBtn.SetActive(false);
					statusOkBtn.SetActive(true);
					statusTitleText.text = "上传失败";
					statusText.text = "网络出现错误，请稍候重试。";
					SyncProfileManager.isStatusPanelUpdate = false;
					// A failed upload discards the compressed zip, just as UploadSuccess does.
					SyncProfileManager.Instance.DeleteZip();
					break;
				}

                case UploadStatusEnum.Error_CompressError:
				{
					statusCancelBtn.SetActive(false);
					statusOkBtn.SetActive(true);
					statusTitleText.text = "上传失败";
					statusText.text = "压缩文件出现错误，请稍候重试。";
					SyncProfileManager.isStatusPanelUpdate = false;
					SyncProfileManager.Instance.DeleteZip();
					break;
				}

				case UploadStatusEnum.Error_VersionError:
				{
                	statusCancelBtn.SetActive(false);
                    statusOkBtn.SetActive(true);
					statusTitleText.text = "上传失败";
					statusText.text = "版本错误,请下载最新版进行游戏";
					SyncProfileManager.isStatusPanelUpdate = false;
					SyncProfileManager.Instance.DeleteZip();
					break;
				}

			default:
					break;
			}
		}

		//更新下载状态显示嵌板
		if(isStatusPanelDownload)
		{
			// downloadStatusEnum is set both by network callbacks on the main thread and by
			// DirDownloadAllFunc on the worker thread, and this switch is where those changes
			// reach the UI. The in-progress texts are rewritten every frame, while the terminal
			// states clear isStatusPanelDownload and so run once.
			switch (downloadStatusEnum)
			{
				case DownloadStatusEnum.Downloading:
				{
					downloadStatusTitle.text = "下载中…";
					downloadStatusText.text = "正在下载，请稍候…";
					downloadStatusCancelBtn.SetActive(true);
					downloadStatusOkBtn.SetActive(false);
					break;
				}

				case DownloadStatusEnum.Verifying:
				{
					downloadStatusTitle.text = "下载中…";
					downloadStatusText.text = "正在验证，请稍候…";
					downloadStatusCancelBtn.SetActive(true);
					downloadStatusOkBtn.SetActive(false);
					break;
				}

				case DownloadStatusEnum.Uncompressing:
				{
					downloadStatusTitle.text = "下载中…";
					downloadStatusText.text = "正在解压，请稍候…";
					downloadStatusCancelBtn.SetActive(true);
					downloadStatusOkBtn.SetActive(false);
					break;
				}
				
				case DownloadStatusEnum.Success:
				{
					downloadStatusTitle.text = "下载成功";
					downloadStatusText.text = "成功下载服务器存档。";
					downloadStatusCancelBtn.SetActive(false);
					isStatusPanelDownload = false;

					// On success this starts the cooldown on the DownloadBtn child and reloads the
					// user prefs that the worker released before unzipping. It then runs the
					// upgrade check. The OK button appears with its collider disabled, so the
					// panel cannot be closed until CheckUpgradeProfile re-enables it.
					transform.Find("DownloadBtn").GetComponent<DownLoadCD>().DownLoadCDStart();

					UserDataPrefs.Reload();
					FSUpgradeModel.Instance.check();
					downloadStatusOkCollider.enabled=false;
					downloadStatusOkBtn.SetActive(true);
					StartCoroutine(CheckUpgradeProfile());
					break;
				}

				// Four different failure states share one generic message, and the panel stays
				// open with only OK shown.
				case  DownloadStatusEnum.Error_NetError:
				case  DownloadStatusEnum.Map_Broken:
				case  DownloadStatusEnum.Database_Error:
				case DownloadStatusEnum.Download_Cancel:
				{
					downloadStatusTitle.text = "下载失败";
					downloadStatusText.text = "下载失败，请重新下载。";
					downloadStatusCancelBtn.SetActive(false);
					downloadStatusOkBtn.SetActive(true);
					isStatusPanelDownload = false;
					break;
				}

				case DownloadStatusEnum.Version_Error:
				{
                    downloadStatusTitle.text = "下载失败";
					downloadStatusText.text = "版本错误,请下载最新版进行游戏";
					downloadStatusCancelBtn.SetActive(false);
                    downloadStatusOkBtn.SetActive(true);
					SyncProfileManager.isStatusPanelUpdate = false;
					break;
				}

			default:
					break;
			}
		}
	}

    IEnumerator CheckUpgradeProfile()
    {

        // Polls every half second; the OK collider stays disabled for as long as isUpgrading
        // remains true.
        while(FSUpgradeModel.Instance.isUpgrading)
        {
            yield return new WaitForSeconds(0.5f);
        }

        downloadStatusOkCollider.enabled=true;
    }

	//初始化Panel
	void OnEnable()
	{
		// The two checkboxes mirror one setting: exactly one of them is checked, based on
		// LDUtil.EnableAutoUploadProfile.
		openAutoUpload.Set(LDUtil.EnableAutoUploadProfile);
        closeAutoUpload.Set(!LDUtil.EnableAutoUploadProfile);
        // persistentDataPath is the root for every upload, download, backup and save folder this
        // class touches.
        pathBasicStr = Application.persistentDataPath;

		// CurrentIdUpdate runs at once and then every 0.1 s, so the zip paths follow the current
		// user ID.
		InvokeRepeating("CurrentIdUpdate", 0.0f, 0.1f);

		string uploadTime = AccountModel.GetInstance().GetUploadTime();

		// An empty upload time hides the download button. The else branch leaves the button's
		// visibility as it was; updateSyncPanel and the upload callback are what show it.
		if(string.IsNullOrEmpty(uploadTime))
		{
			downloadBtn.SetActive(false);
			LastUploadTime.text = string.Empty;
		}
		else
		{
			LastUploadTime.text = uploadTime;
		}
	}

	void CurrentIdUpdate()
	{
		SyncProfileManager.CheckCurrentId();

		if(!string.IsNullOrEmpty(LDUtil.UserID))
		{
			// Example: with UserID "42" and root R, uploadFilePath becomes R/42/upload.zip, and
			// with no user ID it is R/upload.zip. downloadFilePath follows the same rule with
			// download.zip.
			uploadFilePath = Path.Combine(pathBasicStr, LDUtil.UserID+"/upload.zip");
		}
		else
		{
			uploadFilePath = Path.Combine(pathBasicStr, "upload.zip");
		}

		if(!string.IsNullOrEmpty(LDUtil.UserID))
		{
			downloadFilePath = Path.Combine(pathBasicStr, LDUtil.UserID+"/download.zip");
		}
		else
		{
			downloadFilePath = Path.Combine(pathBasicStr, "download.zip");
		}
	}

	/// <summary>
	/// Unlike OnEnable, this also makes the download button visible when an upload time exists.
	/// </summary>
	void updateSyncPanel()
	{
		string uploadTime = AccountModel.GetInstance().GetUploadTime();
		if(string.IsNullOrEmpty(uploadTime))
		{
			downloadBtn.SetActive(false);
			LastUploadTime.text = string.Empty;
		}
		else
		{
                downloadBtn.SetActive(true);
                LastUploadTime.text = AccountModel.GetInstance().GetUploadTime();
		}
	}

	void OpenSyncPanel(GameObject uploadBtn)
	{
		// The checks run in order: network, then login, then a user ID with no password, which
		// opens the set-password panel instead of the sync panel.
		if (!LDUtil.HasNet()){
			Notify.Notification(T.UI("Please connect to the network", new object[0]),Color.red,2);
			return;
		}
			
		if (!AccountSystem.IsLogin) {
			return;
		}
		else
		{
			if(!string.IsNullOrEmpty(LDUtil.UserID) && string.IsNullOrEmpty(LDUtil.Pwd))
			{
				notificationPanel.SetActive(true);
				LoginView._inst.setSecretPanel.SetActive(true);
				LoginView._inst.setSecretPanelAccountID.text = LDUtil.UserID;
				return;
			}
			// The button's name is parsed as an index into worldList, so upload buttons must be
			// named "0", "1" and so on. Example: a button named "2" selects worldList[2].name,
			// while a non-numeric name makes Convert.ToInt32 throw FormatException.
			AccountModel.GetInstance().uploadWorldName = worldList[Convert.ToInt32(uploadBtn.name)].name;
			notificationPanel.SetActive(true);
			string uploadTime = AccountModel.GetInstance().GetUploadTime();
			if(string.IsNullOrEmpty(uploadTime))
			{
				downloadBtn.SetActive(false);				
				LastUploadTime.text = string.Empty;
			}
			else
			{
				LastUploadTime.text = AccountModel.GetInstance().GetUploadTime();
			}

		}
	}

	//上传成功后的状态显示
	private void UploadSuccess()
	{
		statusCancelBtn.SetActive(false);
		statusOkBtn.SetActive(true);
		statusTitleText.text = "上传成功";
		statusText.text = "存档已成功上传到服务器。";
		
		
		// The temporary zip is removed once the upload reports success.
		SyncProfileManager.Instance.DeleteZip();
	}

	//上传状态显示嵌板状态初始化
	private void StatusPanelInitial()
	{
		statusCancelBtn.SetActive(true);
		statusOkBtn.SetActive(false);
		statusTitleText.text = "上传中…";
		statusText.text = "正在上传，请稍候…";
	}

	//开始上传按钮，上传按钮调用全局静态类的Upload方法
	void UploadToCloud(GameObject uploadLocation)
	{
	    // SyncProfileManager performs the upload. The first callback opens the status panel in its
	    // initial state, and the second updates the last-upload label and shows the download
	    // button. Progress after that arrives only through SyncProfileManager.uploadStatus, which
	    // Update polls.
	    SyncProfileManager.Instance.UploadToCloud(
			() => {
				notificationPanel.SetActive(true);
				uploadStatusPanel.SetActive(true);
				StatusPanelInitial();
			},

			() => {
				LastUploadTime.text = AccountModel.GetInstance().GetUploadTime();
				downloadBtn.SetActive(true);
			}, false
		);
	}

	//下载服务器存档状态显示Panel初始化
	void DownloadStatusPanelInitial()
	{
		downloadStatusTitle.text = "下载中…";
		downloadStatusText.text = "正在下载，请稍候…";
		downloadStatusCancelBtn.SetActive(true);
		downloadStatusOkBtn.SetActive(false);
	}

	//取消线程
	void ShutdownThread()
	{
		// Thread.Abort raises ThreadAbortException in the worker. DirDownloadAllFunc's catch block
		// then restores the backups if unpacking had started, and reports Error_NetError. Both the
		// local download thread and the shared upload thread are stopped before the temporary zip
		// is deleted.
		if(downloadThread != null)
		{
			downloadThread.Abort();
			downloadThread = null;
		}
		if(SyncProfileManager.uploadThread != null)
		{
			SyncProfileManager.uploadThread.Abort();
			SyncProfileManager.uploadThread = null;
		}

		SyncProfileManager.Instance.DeleteZip();

		downloadStatusPanel.SetActive(false);
		notificationPanel.SetActive(false);
	}

	//读取服务器存档按钮处理逻辑
	void DownloadBtnClick()
	{
		// This only opens the replace-local confirmation; the download itself begins in
		// DownloadFromCloud.
		notificationPanel.SetActive(true);

		replaceLocalPanel.SetActive(true);
	}

	/// <summary>
	/// 开始下载服务器存档
	/// </summary>
	void DownloadFromCloud()
	{
		notificationPanel.SetActive(true);
		downloadStatusPanel.SetActive(true);
		DownloadStatusPanelInitial();

		// Setting the state and the flag here makes Update draw download progress from the next
		// frame on.
		downloadStatusEnum = DownloadStatusEnum.Downloading;
		isStatusPanelDownload = true;

		// The query string is built from the user ID plus fixed protocol and version parameters,
		// and the reply goes to GetCloudUrlResult.
		string path = URLs.DownloadFromCloudPath+"?";
		path += "userId="+LDUtil.UserID;
		path += "&protocal="+"279";
		path += "&ver="+"13.5.1";

		LoginView._inst.NetResquest(path, GetCloudUrlResult, GameCommon.TIMEOUT,false,null,false,null,false);
	}

	/// <summary>
	/// 下载服务器存档到list中
	/// </summary>
	/// <param name="table">Table.</param>
	void GetCloudUrlResult(Dictionary<string, object> table)
	{
		// Result "1" carries the expected MD5 and the zip URL; the MD5 is stored for the worker's
		// check, and a second request fetches the bytes into DownloadAllResult. "10005" maps to
		// Version_Error, and anything else is reported as Error_NetError. A "-1" result also
		// carries the server's last download time, which seeds the cooldown.
		if(table["result"].ToString() == "1"){
			Dictionary<string, object> tableObj = table["object"] as Dictionary<string, object>;
			bytesMD5Str = tableObj["md5"].ToString();
			String path = tableObj["downloadURl"].ToString();
			LoginView._inst.NetResquest(path, DownloadAllResult, GameCommon.TIMEOUT,false,null,false,null,true);
		}else if(table["result"].ToString() == "10005")
		{
			downloadStatusEnum = DownloadStatusEnum.Version_Error;
		}else{
			if(table["result"].ToString() == "-1" && table["lastDownload"].ToString() != null)
			{
				long lastDownload = long.Parse(table["lastDownload"].ToString());
				DownLoadCD._downtime = lastDownload;
				DownLoadCD.instance.DownLoadCdInit();
			}
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	/// <summary>
	/// 下载所有内容成功，写文件
	/// </summary>
	/// <param name="table">Table.</param>
	void DownloadAllResult(Dictionary<string, object> table)
	{
		try
		{
			// If "data" is not a byte[], the as cast yields null and File.WriteAllBytes throws,
			// which the catch turns into Error_NetError.
			downloadZipBytes = table["data"] as byte[];

			File.WriteAllBytes(downloadFilePath, downloadZipBytes);
			// Verification and unpacking run off the main thread, so from here on only
			// downloadStatusEnum reports progress back to Update.
			downloadThread = new Thread(DirDownloadAllFunc);
			downloadThread.Start();

			// set last download time
			DownLoadCD._downtime = LDTimeManager.ConvertDataTimeToLong(LDTimeManager._instance.getDateTime());
			// The cooldown and the download time are recorded as soon as the worker starts, before
			// the zip has been verified or unpacked.
			DownLoadCD.instance.DownLoadCdInit();

			AccountModel.GetInstance().SetDownloadTime();
		}catch(Exception){
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	/// <summary>
	/// 解压zip文件
	/// </summary>
	void DirDownloadAllFunc()
	{
		try
		{
			File.WriteAllBytes(downloadFilePath, downloadZipBytes);

			downloadStatusEnum = DownloadStatusEnum.Verifying;

			// If the server's MD5 does not match the hash of the received bytes, the method ends
			// before any local folder is moved, so local saves stay as they were.
			if(bytesMD5Str != CharPrefs.GetMD5HashFromByte(downloadZipBytes))
			{
				downloadStatusEnum = DownloadStatusEnum.Error_NetError;
				return;
			}

			// From this state on, the catch block treats any exception as mid-unpack and restores
			// the backups.
			downloadStatusEnum = DownloadStatusEnum.Uncompressing;
			
			//先把旧的数据进行备份
			DirectoryInfo backFolder;
			// Every path below has two forms: one under the current account id when
			// SyncProfileManager.currentIdIsExists is true, and one directly under the root
			// otherwise.
			if(SyncProfileManager.currentIdIsExists)
			{
				backFolder= new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup"));
			}
			else
			{
				backFolder= new DirectoryInfo(Path.Combine(pathBasicStr, "backup"));
			}

			if(! backFolder.Exists )
            {
				backFolder.Create();
			}

			DirectoryInfo worldsFolder;
			if(SyncProfileManager.currentIdIsExists)
			{
				worldsFolder = new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/worlds"));
			}
			else
			{
				worldsFolder = new DirectoryInfo(Path.Combine(pathBasicStr, "worlds"));
			}
			
			// For each of worlds, characters and Mines, any older backup copy is deleted first and
			// the live folder is then moved into backup. This way backup holds a single previous
			// copy, and the unzip writes into a tree without those folders.
			if( worldsFolder.Exists )
			{
				DirectoryInfo worldsBackupFolder;
				if(SyncProfileManager.currentIdIsExists)
				{
					worldsBackupFolder = new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/worlds"));
				}
				else
				{
					worldsBackupFolder = new DirectoryInfo(Path.Combine(pathBasicStr, "backup/worlds"));
				}
				if( worldsBackupFolder.Exists )
				{
					worldsBackupFolder.Delete(true);
				}
				
				if(SyncProfileManager.currentIdIsExists)
				{
					Directory.Move(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/worlds"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/worlds"));
				}
				else
				{
					Directory.Move(Path.Combine(pathBasicStr, "worlds"), Path.Combine(pathBasicStr, "backup/worlds"));
				}
			}


			DirectoryInfo charactersFolder;
			if(SyncProfileManager.currentIdIsExists)
			{
				charactersFolder = new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/characters"));
			}
			else
			{
				charactersFolder = new DirectoryInfo(Path.Combine(pathBasicStr, "characters"));
			}
			
			if( charactersFolder.Exists )
			{
				DirectoryInfo characterBackupFolder;
				if(SyncProfileManager.currentIdIsExists)
				{
					characterBackupFolder = new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/characters"));
				}
				else
				{
					characterBackupFolder = new DirectoryInfo(Path.Combine(pathBasicStr, "backup/characters"));
				}
				
				if( characterBackupFolder.Exists )
				{
					characterBackupFolder.Delete(true);
				}
				
				if(SyncProfileManager.currentIdIsExists)
				{
					Directory.Move(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/characters"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/characters"));
				}
				else
				{
					Directory.Move(Path.Combine(pathBasicStr, "characters"), Path.Combine(pathBasicStr, "backup/characters"));
				}
			}


			// add dir for Mines
			DirectoryInfo minesFolder;
			if(SyncProfileManager.currentIdIsExists)
			{
				minesFolder = new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/Mines"));
			}
			else
			{
				minesFolder = new DirectoryInfo(Path.Combine(pathBasicStr, "Mines"));
			}
			
			if( minesFolder.Exists )
			{
				DirectoryInfo minesBackFolder;
				if(SyncProfileManager.currentIdIsExists)
				{
					minesBackFolder = new DirectoryInfo(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/Mines"));
				}
				else
				{
					minesBackFolder = new DirectoryInfo(Path.Combine(pathBasicStr, "backup/Mines"));
				}
				if( minesBackFolder.Exists )
				{
					minesBackFolder.Delete(true);
				}
				
				if(SyncProfileManager.currentIdIsExists)
				{
					Directory.Move(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/Mines"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/Mines"));
				}
			}
			
			DirectoryInfo temp;
            if (SyncProfileManager.currentIdIsExists)
            {
				temp = new DirectoryInfo(Path.Combine(pathBasicStr,SyncProfileManager.currentId) );
            }
            else
            {
				temp = new DirectoryInfo(pathBasicStr);
            }
			// The account folder must exist because it is the unzip target.
			if( ! temp.Exists )
			{
				temp.Create();
			}

			// User prefs are released before their files are overwritten, and Update reloads them
			// after Success.
			UserDataPrefs.ReleaseInstance();

			bool isSuccess;
			if(SyncProfileManager.currentIdIsExists)
			{
				isSuccess = Zipper.UnzipFolder(downloadFilePath, pathBasicStr + "/" + SyncProfileManager.currentId);
			}
			else
			{
				isSuccess = Zipper.UnzipFolder(downloadFilePath, pathBasicStr);
			}

			// A failed unzip moves each backed-up folder back to its live location and reports
			// Map_Broken.
			if(!isSuccess)
			{
				//zip包有问题，毁损了

				if(SyncProfileManager.currentIdIsExists)
				{
					IOUtils.moveFolder(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/characters"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/characters"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/worlds"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/worlds"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/Mines"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/Mines"));
				}
				else
				{
					IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/characters"), Path.Combine(pathBasicStr, "characters"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/worlds"), Path.Combine(pathBasicStr, "worlds"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/Mines"), Path.Combine(pathBasicStr, "Mines"));
				}
				

				
				downloadStatusEnum = DownloadStatusEnum.Map_Broken;
				return;
			}
			
			// Success is set before the zip is deleted, so Update may already act on it on the
			// main thread while cleanup continues here.
			downloadStatusEnum = DownloadStatusEnum.Success;
			
			SyncProfileManager.Instance.DeleteZip();

			//重新加载游戏数据
			AccountSystem.needReloadUserData = true;

			Dbg.DEBUG_MSG("=======================download success");
		}catch(Exception e){
			
			Dbg.WARNING_MSG(e);

			// An abort or error while unpacking puts the backed-up folders back in place.
			if(downloadStatusEnum == DownloadStatusEnum.Uncompressing)
			{
				if(SyncProfileManager.currentIdIsExists)
				{
					IOUtils.moveFolder(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/characters"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/characters"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/worlds"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/worlds"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/backup/Mines"), Path.Combine(pathBasicStr, SyncProfileManager.currentId + "/Mines"));
				}
				else
				{
					IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/characters"), Path.Combine(pathBasicStr, "characters"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/worlds"), Path.Combine(pathBasicStr, "worlds"));
					IOUtils.moveFolder(Path.Combine(pathBasicStr, "backup/Mines"), Path.Combine(pathBasicStr, "Mines"));
				}
			}
			
			// Any exception, including an abort from ShutdownThread, ends in Error_NetError.
			downloadStatusEnum = DownloadStatusEnum.Error_NetError;
		}
	}

	private void OpenAutoUploadProfile(string value)
	{
		// Example: "True" or "TRUE" enables auto upload, while "false", "" or any other text
		// disables it; a null value throws.
		if(value.Equals("true", StringComparison.OrdinalIgnoreCase))
		{
			LDUtil.EnableAutoUploadProfile = true;
		}
		else
		{
			LDUtil.EnableAutoUploadProfile = false;
		}
	}
}
