using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Uploads the signed-in account's saves (worlds, characters, mines) to the cloud as one zip; the
/// status screens read its upload status.
/// </summary>
public class SyncProfileManager : MonoBehaviour
{
	static SyncProfileManager instance;
	/// <summary>Set when the upload status changed and the status panel has to show it.</summary>
	public static bool isStatusPanelUpdate;
	public static UploadStatusEnum uploadStatus = UploadStatusEnum.Compressing;
	public static Thread uploadThread;
	/// <summary>The account whose saves are synced, and whether there is one (else the saves outside any account).</summary>
	public static string currentId;
	public static bool currentIdIsExists;
	byte[] zipBytes;

	public static SyncProfileManager Instance
	{
		get
		{
			if (instance == null) instance = new GameObject("SyncProfileManager").AddComponent<SyncProfileManager>();
			return instance;
		}
	}

	public static void CheckCurrentId()
	{
		currentId = LDUtil.UserID;
		currentIdIsExists = !string.IsNullOrEmpty(currentId);
	}

	static string Folder()
	{
		return currentIdIsExists ? Path.Combine(Application.persistentDataPath, currentId) : Application.persistentDataPath;
	}

	/// <summary>
	/// Zips the saves on a thread and uploads the zip; onStart runs first, onUploaded once the server
	/// kept it. An automatic upload runs only when the player turned it on.
	/// </summary>
	public void UploadToCloud(Action onStart, Action onUploaded, bool isAutoUpload)
	{
		if (isAutoUpload && !LDUtil.EnableAutoUploadProfile) return;
		CheckCurrentId();
		string folder = Folder();
		uploadStatus = UploadStatusEnum.Compressing;
		isStatusPanelUpdate = true;
		if (onStart != null) onStart();
		uploadThread = new Thread(() =>
		{
			try
			{
				string zip = Path.Combine(folder, "upload.zip");
				Zipper.ZipFolders(zip, new List<string> { Path.Combine(folder, "worlds"), Path.Combine(folder, "characters"), Path.Combine(folder, "Mines") });
				zipBytes = File.ReadAllBytes(zip);
				uploadStatus = UploadStatusEnum.Uploading;
			}
			catch (Exception)
			{
				uploadStatus = UploadStatusEnum.Error_CompressError;
			}
			isStatusPanelUpdate = true;
		});
		uploadThread.Start();
		StartCoroutine(Upload(onUploaded));
	}

	IEnumerator Upload(Action onUploaded)
	{
		while (uploadStatus == UploadStatusEnum.Compressing) yield return null;
		if (uploadStatus != UploadStatusEnum.Uploading) yield break;
		string url = URLs.UploadToCloud + "?userId=" + currentId + "&md5=" + CharPrefs.GetMD5HashFromByte(zipBytes) + "&protocal=279&ver=13.5.1";
		yield return StartCoroutine(LDUtil.GetJson(url, table =>
		{
			if (table["result"].ToString() == "1")
			{
				AccountModel.GetInstance().SetUploadTime(table["time"].ToString());
				uploadStatus = UploadStatusEnum.Success;
				if (onUploaded != null) onUploaded();
			}
			else
				uploadStatus = table["result"].ToString() == "10005" ? UploadStatusEnum.Error_VersionError : UploadStatusEnum.Error_NetError;
		}, GameCommon.TIMEOUT, null, false, zipBytes));
		if (uploadStatus == UploadStatusEnum.Uploading) uploadStatus = UploadStatusEnum.Error_NetError;
		isStatusPanelUpdate = true;
	}

	/// <summary>Deletes the zips an upload or download left in the account's folder.</summary>
	public void DeleteZip()
	{
		CheckCurrentId();
		foreach (string name in new[] { "upload.zip", "download.zip" })
			File.Delete(Path.Combine(Folder(), name));
	}
}
