/*
 * Keeps world folders and character files in step with a remote store through a BoxitClient, each
 * world moving as one zip archive and each character as one .chr file. Sync() only shows a notice;
 * a run starts from LinkSuccess. The run pages through remote deltas and applies deletions and
 * folder creations locally. Then `concurrency` workers decide, for each queued .zip or .chr entry,
 * whether to download or upload by comparing write times. Every local world and character not
 * handled there is then uploaded, and each target is sent targetMethod.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Boxit;
using UnityEngine;

public class SynchronizeZip : MonoBehaviour {
	public BoxitClient client;
	public UIFilledSprite fillLevel;

	public GameObject indicator;

	/// <summary>
	/// Objects sent targetMethod by name once a run finishes.
	/// </summary>
	public GameObject[] target;
	public string targetMethod;
	public MenuActions actions;

	
	private Queue<string> dq = new Queue<string>();
	private Queue<string> cq = new Queue<string>();

	private int count;
	/// <summary>
	/// Names, without extension, already decided from the remote list; the upload phase skips them.
	/// </summary>
	private HashSet<string> synchedWorlds = new HashSet<string>();
	private HashSet<string> synchedChars = new HashSet<string>();
	private Queue<MetaData> deltaQ = new Queue<MetaData>();
	public int concurrency = 10;
	
	void Start() {
		fillLevel.fillAmount = 0;
	}

	/// <summary>
	/// Shows a notice and starts nothing; confirming runs an empty callback.
	/// </summary>
	void Sync() {
		actions.Confirm(T.UI("If you purchase the full version you will be able to save your worlds and profiles in the cloud and synchronize with other devices"), () => { });
	}

	/// <summary>
	/// No handle is kept, so only StopAllCoroutines ends this run.
	/// </summary>
	void LinkSuccess(oAuthToken token) {
		StartCoroutine(UpdateAndSync());
	}

	/// <summary>
	/// Also called for delta request errors below, not only for link failures.
	/// </summary>
	void LinkFailure(string error) {
		actions.Confirm(error, () => { });
		StopAllCoroutines();
		fillLevel.fillAmount = 0;
		indicator.SetActiveRecursively(false);
	}
	
	IEnumerator UpdateAndSync() {
		Dbg.DEBUG_MSG("Starting to synchronize");
		Delta delta = null;
		synchedWorlds.Clear();
		synchedChars.Clear();
		deltaQ.Clear();

		string cursor = string.Empty;
		bool success;
		while(delta == null || delta.Has_More) {
			success = true;
			IEnumerator e = client.GetDelta(cursor, 
			(Delta d) => {
				delta = d;
				success = true;
			}, 
			(string error) => {
				LinkFailure(error);
				success = false;
			});
			while(e.MoveNext()) yield return e.Current;
			
			// After an error, paging stops and the entries queued so far are still processed.
			if(!success) break;
			
			foreach(var md in SuccessGetDelta(delta))
				deltaQ.Enqueue(md);
			
			cursor = delta.Cursor;
		}
		fillLevel.fillAmount = 0.1f;
		count = deltaQ.Count;
		Coroutine[] corout = new Coroutine[concurrency];
		for(int i=0; i<corout.Length; ++i)
			corout[i] = StartCoroutine(SyncDeltas());
		foreach(var cor in corout)
			yield return cor;

		fillLevel.fillAmount = 0.5f;
		var characters = CharPrefs.GetCharacters().ToList();

		// Upload rest
		dq.Clear();
		cq.Clear();
		foreach(string worldName in GetWorldList())
		{
			// Worlds and characters decided from the remote list are not uploaded again, even when
			// their times matched.
			if(synchedWorlds.Contains(worldName)) continue;
			dq.Enqueue(worldName);
		}
		foreach(string charName in characters)
		{
			if(synchedChars.Contains(charName)) continue;
			cq.Enqueue(charName);
		}

		
		// One count for both upload queues, so the bar runs from 0.5 to 1 across worlds and then
		// characters.
		count = dq.Count + cq.Count;
		for(int i=0; i<corout.Length; ++i)
			corout[i] = StartCoroutine(SyncWorld());
		foreach(var cor in corout)
			yield return cor;

		for(int i=0; i<corout.Length; ++i)
			corout[i] = StartCoroutine(SyncChar());
		foreach(var cor in corout)
			yield return cor;

		fillLevel.fillAmount = 1;
		// Each target needs a receiver for targetMethod, or SendMessage reports an error.
		if(target != null)
		{
			foreach(GameObject t in target)
			{
				t.SendMessage(targetMethod);
			}
		}
		indicator.SetActiveRecursively(false);
	}

	/// <summary>
	/// For example &lt;persistent&gt;/&lt;UserID&gt;/worlds/&lt;name&gt;, or without the UserID
	/// segment when it is empty.
	/// </summary>
	string GetWorldPath(string worldName)
	{
		string worldsPath;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			worldsPath = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
		} else {
			worldsPath = Path.Combine(Application.persistentDataPath, "worlds");
		}
		return Path.Combine(worldsPath, worldName);
	}

	string GetCharPath(string worldName)
	{
		string charsPath;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			charsPath = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/characters");
		} else {
			charsPath = Path.Combine(Application.persistentDataPath, "characters");
		}
		return Path.Combine(charsPath, worldName + ".chr");
	}

	/// <summary>
	/// World castle maps to /worlds/castle.zip.
	/// </summary>
	string GetRemoteWorldPath(string worldPath)
	{
		return "/worlds/" + worldPath + ".zip";
	}

	string GetRemoteCharPath(string worldPath)
	{
		return "/characters/" + worldPath + ".chr";
	}

	/// <summary>
	/// Uses the folder's own write time, not the times of the files inside.
	/// </summary>
	DateTime GetWorldModifiedDate(string worldName)
	{
		string worldPath = GetWorldPath(worldName);
		DirectoryInfo di = new DirectoryInfo(worldPath);
		return di.LastWriteTimeUtc;
	}

	DateTime GetCharModifiedDate(string worldName)
	{
		string charPath = GetCharPath(worldName);
		return File.GetLastWriteTimeUtc(charPath);
	}
	

	/// <summary>
	/// Downloads the archive to tmp, then unpacks it over the world folder; local files absent from
	/// the archive are kept, because the unzip only creates or overwrites.
	/// </summary>
	IEnumerator DownloadWorld(string worldName, DateTime modifiedTime)
	{
		Dbg.DEBUG_MSG("Downloading world " + worldName);
		bool failed = false;
		string worldPath = GetWorldPath(worldName);
		string remoteWorldPath = GetRemoteWorldPath(worldName);
		
		string tmpPath;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			tmpPath = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/tmp");
		} else {
			tmpPath = Path.Combine(Application.persistentDataPath, "tmp");
		}
		Directory.CreateDirectory(tmpPath);

		string zipPath = Path.Combine(tmpPath, worldName + ".zip");
		
		IEnumerator syncYield = client.DownloadFile(ROOT.sandbox, remoteWorldPath, 
		zipPath,
		(string m) => {
			
		}, 
		(string error) => {
			Dbg.DEBUG_MSG(error);
			failed = true;
		});
		while(syncYield.MoveNext()) yield return syncYield.Current;
		
		// On download failure the local world is left unchanged.
		if(failed) yield break;
		Zipper.UnzipFolder(zipPath, worldPath);

		string dummyPath = GetWorldPath(worldName);
		dummyPath = Path.Combine(dummyPath, "dummy");
		Directory.CreateDirectory(dummyPath);
		Directory.Delete(dummyPath);
		// Set last, after the unpack and the dummy folder have changed the folder's write time.
		Directory.SetLastWriteTime(worldPath, modifiedTime);
		File.Delete(zipPath);
	}

	IEnumerator DownloadChar(string charName, DateTime modifiedTime)
	{
		Dbg.DEBUG_MSG("Downloading char " + charName);
		bool failed = false;
		string charPath = GetCharPath(charName);

		string remoteCharPath = GetRemoteCharPath(charName);
		
		string tmpPath;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			tmpPath = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/characters");
		} else {
			tmpPath = Path.Combine(Application.persistentDataPath, "characters");
		}
		// Ensures the characters folder exists, since the download writes straight to the .chr
		// path there.
		Directory.CreateDirectory(tmpPath);
		
		IEnumerator syncYield = client.DownloadFile(ROOT.sandbox, remoteCharPath, 
		                                            charPath,
		                                            (string m) => {
			
		}, 
		(string error) => {
			Dbg.DEBUG_MSG(error);
			failed = true;
		});
		while(syncYield.MoveNext()) yield return syncYield.Current;
		
		if(failed) yield break;
		File.SetLastWriteTime(charPath, modifiedTime);
	}

	/// <summary>
	/// Not an iterator: the folder is zipped at call time, before the returned upload enumerator is
	/// stepped.
	/// </summary>
	IEnumerator UploadWorld(string worldName)
	{
		Dbg.DEBUG_MSG("Uploading world " + worldName);
		string worldPath = GetWorldPath(worldName);
		string remoteWorldPath = GetRemoteWorldPath(worldName);
		
		string tmpPath;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			tmpPath = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/tmp");
		} else {
			tmpPath = Path.Combine(Application.persistentDataPath, "tmp");
		}
		Directory.CreateDirectory(tmpPath);
		string zipPath = Path.Combine(tmpPath, worldName + ".zip");
		Dbg.DEBUG_MSG("Compressing directory " + zipPath, this);
		// When zipping is not supported, an empty enumerator is returned, so the caller's loop
		// ends at once and nothing is uploaded.
		try { Zipper.ZipFolder(zipPath, worldPath); } catch (NotSupportedException e) { Dbg.ERROR_MSG(e, this); return new ArrayList().GetEnumerator(); }
		return client.UploadFile(ROOT.sandbox, zipPath, remoteWorldPath, 
		(MetaData m) => {
			// On success, the folder takes the server's modified date and the temporary zip is
			// removed; on error the zip stays.
			Directory.SetLastWriteTime(worldPath, m.ModifiedDate);
			File.Delete(zipPath);
		}, 
		(string error) => {
			Dbg.DEBUG_MSG(error);
		});
	}
	/// <summary>
	/// Uploads the .chr file directly and, on success, sets its write time to the server's modified
	/// date.
	/// </summary>
	IEnumerator UploadChar(string charName)
	{
		Dbg.DEBUG_MSG("Uploading world " + charName);
		string charPath = GetCharPath(charName);
		string remoteCharPath = GetRemoteCharPath(charName);
		
		
		return client.UploadFile(ROOT.sandbox, charPath, remoteCharPath, 
		(MetaData m) => {
			File.SetLastWriteTime(charPath, m.ModifiedDate);
		}, 
		(string error) => {
			Dbg.DEBUG_MSG(error);
		});
	}

	/// <summary>
	/// Downloads when missing locally or older and uploads when newer; for example, a local write
	/// time one minute after the remote one gives an upload.
	/// </summary>
	IEnumerator SyncWorld(MetaData metadata)
	{
		string worldName = Path.GetFileNameWithoutExtension(metadata.Path);
		
		string worldPath = GetWorldPath(worldName);
		
		// Marked before deciding, so the world is left out of the upload phase whatever the
		// outcome.
		synchedWorlds.Add(worldName);
		
		if(!Directory.Exists(worldPath))
		{
			return DownloadWorld(worldName, metadata.ModifiedDate);
		}
		
		DateTime modifiedDate = GetWorldModifiedDate(worldName);
		if(modifiedDate > metadata.UTCDateModified)
		{
			return UploadWorld(worldName);
		}
		
		if(modifiedDate < metadata.UTCDateModified)
		{
			return DownloadWorld(worldName, metadata.ModifiedDate);
		}
		// Equal times give an empty enumerator, so the caller just moves on.
		return new ArrayList().GetEnumerator();
	}

	IEnumerator SyncChar(MetaData metadata)
	{
		string charName = Path.GetFileNameWithoutExtension(metadata.Path);
		
		string charPath = GetCharPath(charName);
		
		synchedChars.Add(charName);
		
		if(!File.Exists(charPath))
		{
			return DownloadChar(charName, metadata.ModifiedDate);
		}
		
		DateTime modifiedDate = GetCharModifiedDate(charName);
		if(modifiedDate > metadata.UTCDateModified)
		{
			return UploadChar(charName);
		}
		
		if(modifiedDate < metadata.UTCDateModified)
		{
			return DownloadChar(charName, metadata.ModifiedDate);
		}
		return new ArrayList().GetEnumerator();
	}

	/// <summary>
	/// There is no yield between the Count check and Dequeue, so workers never take the same entry.
	/// </summary>
	IEnumerator SyncDeltas() {
		while(deltaQ.Count > 0) {
			MetaData metadata = deltaQ.Dequeue();
			
	
			IEnumerator syncYield = null;
			// The extension match is case-sensitive; other entries only advance the bar.
			if(Path.GetExtension(metadata.Path) == ".zip")
			{
				syncYield = SyncWorld(metadata);
			} else if(Path.GetExtension(metadata.Path) == ".chr")
			{
				syncYield = SyncChar(metadata);
			}

			if(syncYield != null)
				while(syncYield.MoveNext()) yield return syncYield.Current;
			
			// Maps onto 0.1–0.5; count 8 with 3 left gives (5*0.4)/8+0.1 = 0.35.
			fillLevel.fillAmount = (((count - deltaQ.Count)*0.4f)/count) + 0.1f;
		}
	}
	
	List<MetaData> SuccessGetDelta(Delta delta) {
		List<MetaData> files = new List<MetaData>();
		
		foreach(var entry in delta.Entries) {
			string localDir;
			string localRoot;
			if(!string.IsNullOrEmpty(LDUtil.UserID)) {
				localDir = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/" + entry.Path.Remove(0, 1));
				localRoot = Path.Combine(Application.persistentDataPath, LDUtil.UserID);
			} else {
				localDir = Path.Combine(Application.persistentDataPath, entry.Path.Remove(0, 1));
				localRoot = Application.persistentDataPath;
			}

			// Entries that resolve outside the local root are ignored.
			if(!IsUnderFolder(localDir, localRoot)) continue;

			if(entry.MetaData == null  || entry.MetaData.Is_Deleted) {
				if(Directory.Exists(localDir))
				{
					Directory.Delete(localDir, true);
				}
				if(File.Exists(localDir))
				{
					File.Delete(localDir);
				}
				continue;
			}
			
			if(entry.MetaData.Is_Dir) {
				Directory.CreateDirectory(localDir);
				continue;
			}
			
			files.Add(entry.MetaData);
		}
		
		return files;
	}
	
	/// <summary>
	/// The added trailing separator keeps /a/u10 from matching the folder /a/u1, and the length
	/// check rejects the folder itself.
	/// </summary>
	private static bool IsUnderFolder(string path, string folder)
	{
		string root = Path.GetFullPath(folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
		string full = Path.GetFullPath(path);
		return full.StartsWith(root) && full.Length > root.Length;
	}

	IEnumerable<string> GetWorldList() {
		string localDir;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			localDir = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
		} else {
			localDir = Path.Combine(Application.persistentDataPath, "worlds");
		}

		// No worlds folder means nothing to upload.
		if(!Directory.Exists(localDir)) return new string[0];

		var dirs = Directory.GetDirectories(localDir);
		return dirs.Select(d => { return Path.GetFileName(d); });
	}

	/// <summary>
	/// Every world left in dq is uploaded without a time check.
	/// </summary>
	IEnumerator SyncWorld()
	{
		while(dq.Count > 0) {
			var worldName = dq.Dequeue();

			var yieldUpload = UploadWorld(worldName);
			while(yieldUpload.MoveNext()) {
				// Updated on each step, so the bar moves while an upload is in flight; cq stays
				// full during this phase.
				fillLevel.fillAmount = ((count - dq.Count - cq.Count)*0.5f/count)+0.5f;
				yield return yieldUpload.Current;
			}
		}
	}

	IEnumerator SyncChar()
	{
		while(cq.Count > 0) {
			string charName = cq.Dequeue();
			

			IEnumerator yieldUpload = UploadChar(charName);
			while(yieldUpload.MoveNext()) {
				fillLevel.fillAmount = ((count - dq.Count - cq.Count)*0.5f/count)+0.5f;
				yield return yieldUpload.Current;
			}
		}
	}
}
