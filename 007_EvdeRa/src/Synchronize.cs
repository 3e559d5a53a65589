/*
 * Mirrors a remote folder into the app's persistent data folder, then pushes the local worlds tree
 * back up through a BoxitClient. Sync() starts linking or a run, or cancels one already going. A
 * run pages through remote deltas, applying deletions and folder creations at once and queueing
 * remote files. Then `concurrency` coroutines drain the shared queues in turn: remote files, then
 * local leaf folders, then local files. A set of lower-cased remote paths stops later phases from
 * re-sending what earlier ones handled, and `count` with the queue sizes drives the fill bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Boxit;
using UnityEngine;

public class Synchronize : MonoBehaviour {
	public BoxitClient client;
	public UIFilledSprite fillLevel;

	/// <summary>
	/// Number of worker coroutines started per phase; with 0 no worker starts and that phase's
	/// queue is left as it is.
	/// </summary>
	public int concurrency = 10; 
	public GameObject indicator;

	/// <summary>
	/// Non-null while linking or a run is in progress; Sync() uses it to choose between starting
	/// and cancelling.
	/// </summary>
	private Coroutine coroutine = null;

	private Queue<DirectoryInfo> dq = new Queue<DirectoryInfo>();
	private Queue<FileInfo> fq = new Queue<FileInfo>();
	private int count;
	/// <summary>
	/// Lower-cased remote paths, leading slash kept, already handled in this run; the local phases
	/// skip any entry found here.
	/// </summary>
	private HashSet<string> synched = new HashSet<string>();
	private Queue<MetaData> deltaQ = new Queue<MetaData>();
	
	void Start() {
		fillLevel.fillAmount = 0;
	}

	/// <summary>
	/// A second call while busy stops every coroutine on this component and resets the bar and
	/// indicator.
	/// </summary>
	void Sync() {
		Debug.Log("Pressed sync");
		
		if(coroutine == null) {
			indicator.SetActiveRecursively(true);
			fillLevel.fillAmount = 0;
			if(!client.IsLinked) {
				Debug.Log("Linking");
				PlayerPrefs.DeleteKey("dropbox cursor");
				coroutine = StartCoroutine(client.Link(LinkSuccess, LinkFailure));
			} else {
				Debug.Log("Synchronizing");
				coroutine = StartCoroutine(UpdateAndSync());
			}
		} else {
			StopAllCoroutines();
			coroutine = null;
			fillLevel.fillAmount = 0;
			indicator.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Replaces the link handle with the run's handle, so a further Sync() call still cancels.
	/// </summary>
	void LinkSuccess(oAuthToken token) {
		coroutine = StartCoroutine(UpdateAndSync());
	}
	
	void LinkFailure(string error) {
		coroutine = null;
		fillLevel.fillAmount = 0;
		indicator.SetActiveRecursively(false);
	}
	
	IEnumerator UpdateAndSync() {
		Debug.Log("Starting to synchronize");
		Delta delta = null;
		synched.Clear();
		deltaQ.Clear();

		string cursor = string.Empty;
		bool success;
		// Starts from an empty cursor on every run; each page's cursor feeds the next request
		// while the last page reports more.
		while(delta == null || delta.Has_More) {
			success = true;
			// The client's enumerator is stepped by hand, so its yields pass through here and its
			// callbacks have run before the checks below.
			IEnumerator e = client.GetDelta(cursor, 
			(Delta d) => {
				delta = d;
				success = true;
			}, 
			(string error) => {
				Debug.Log(error);
				success = false;
			});
			while(e.MoveNext()) yield return e.Current;
			
			// On error, paging stops, but the entries already queued are still synchronised by the
			// phases below.
			if(!success) break;
			
			foreach(var md in SuccessGetDelta(delta))
				deltaQ.Enqueue(md);
			
			cursor = delta.Cursor;
		}
		count = deltaQ.Count;		
		// yield on a Coroutine waits for it to finish, so each phase ends only when all its
		// workers have.
		Coroutine[] corout = new Coroutine[concurrency];
		for(int i=0; i<corout.Length; ++i)
			corout[i] = StartCoroutine(SyncDeltas());
		foreach(var cor in corout)
			yield return cor;
		
		// Listed after the remote changes are applied, so files just downloaded appear here and
		// are then skipped through synched.
		DirectoryInfo[] dirs = GetLocalDirs();
		FileInfo[] files = GetLocalFiles();

		dq.Clear();
		foreach(var dir in dirs)
			dq.Enqueue(dir);

		fq.Clear();
		foreach(var f in files)
			fq.Enqueue(f);
		
		// One count covers both local phases, so the bar runs from 0.5 to 1 across folders and
		// then files.
		count = dq.Count + fq.Count;
		for(int i=0; i<corout.Length; ++i)
			corout[i] = StartCoroutine(CreateDirectories());
		foreach(var cor in corout)
			yield return cor;	

		for(int i=0; i<corout.Length; ++i)
			corout[i] = StartCoroutine(UploadFiles());
		foreach(var cor in corout)
			yield return cor;

		
		fillLevel.fillAmount = 1;
		indicator.SetActiveRecursively(false);
		coroutine = null;
	}

	/// <summary>
	/// Worker: there is no yield between the Count check and Dequeue, so two workers never take the
	/// same item.
	/// </summary>
	IEnumerator SyncDeltas() {
		while(deltaQ.Count > 0) {
			MetaData metadata = deltaQ.Dequeue();
			
			// The leading slash is removed so Path.Combine does not treat the remote path as
			// rooted and drop localRoot.
			string localRoot = string.IsNullOrEmpty(LDUtil.UserID) ? Application.persistentDataPath : Path.Combine(Application.persistentDataPath, LDUtil.UserID);
			string localDir = Path.Combine(localRoot, metadata.Path.Remove(0, 1));
			if(!IsUnderFolder(localDir, localRoot)) continue;
			
			// Failures are only logged; the path is still marked handled below.
			IEnumerator syncYield = client.SyncFile(ROOT.sandbox, localDir, metadata, 
			(DateTime dateTime) => {

			}, 
			(string error) => {
				Debug.Log(error);
			});

			while(syncYield.MoveNext()) yield return syncYield.Current;
			
			synched.Add(metadata.Path.ToLower());
			// Maps taken items onto 0.05–0.5; with count 10 and 4 left, (6*0.45)/10+0.05 = 0.32.
			fillLevel.fillAmount = (((count - deltaQ.Count)*0.45f)/count) + 0.05f;
		}
	}

	IEnumerator CreateDirectories() {
		while(dq.Count > 0) {
			DirectoryInfo dir = dq.Dequeue();
			string remotePath;
			if(!string.IsNullOrEmpty(LDUtil.UserID)) {
				// Strips the local root to get the remote path, e.g. root /data/u1 and folder
				// /data/u1/worlds/a give /worlds/a.
				remotePath = dir.FullName.Remove(0, Path.Combine(Application.persistentDataPath, LDUtil.UserID).Length);
			} else {
				remotePath = dir.FullName.Remove(0, Application.persistentDataPath.Length);
			}
			if(synched.Contains(remotePath.ToLower())) continue;
			// Only leaf folders are created remotely.
			if(dir.GetDirectories().Length > 0) continue;
			
			IEnumerator syncYield = client.CreateFolder(ROOT.sandbox, remotePath, 
			(MetaData m) => {
				Debug.Log(m.UTCDateModified);
			}, 
			(string error) => {
				Debug.Log(error);
			});
			while(syncYield.MoveNext()) yield return syncYield.Current;
			synched.Add(remotePath.ToLower());
			// fq is still full here; with count 20, 5 folders and 15 files, the first folder gives
			// (20-4-15)*0.5/20+0.5 = 0.525.
			fillLevel.fillAmount = (((count - dq.Count - fq.Count)*0.5f)/count) + 0.5f;
			Debug.Log("Progress " + fillLevel.fillAmount);
		}
	}

	IEnumerator UploadFiles() {
		while(fq.Count > 0) {
			FileInfo f = fq.Dequeue();
			string remotePath;
			if(!string.IsNullOrEmpty(LDUtil.UserID)) {
				remotePath = f.FullName.Remove(0, Path.Combine(Application.persistentDataPath, LDUtil.UserID).Length);
			} else {
				remotePath = f.FullName.Remove(0, Application.persistentDataPath.Length);
			}
			if(synched.Contains(remotePath.ToLower())) continue;

			// Up to five attempts: retry is reset before each try and set again only by the error
			// callback.
			bool retry = true;
			int retryCount = 5;
			while(retry && retryCount > 0) {
				retry = false;
				retryCount--;
				IEnumerator syncYield = client.SyncFile(ROOT.sandbox, f.FullName, null, 
				(DateTime dateTime) => {
					retry = false;						
				}, 
				(string error) => {
					Debug.Log(error);
					retry = true;
				});
				while(syncYield.MoveNext()) yield return syncYield.Current;
			}
			// Marked handled even when all five attempts failed.
			synched.Add(remotePath.ToLower());
			fillLevel.fillAmount = (((count - dq.Count - fq.Count)*0.5f)/count) + 0.5f;
			Debug.Log("Progress " + fillLevel.fillAmount);
		}
	}

	
	/// <summary>
	/// Deletes and creates folders locally at once, recording those paths in synched, and returns
	/// only file entries for the download workers.
	/// </summary>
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

			if(!IsUnderFolder(localDir, localRoot)) continue;

			// A missing metadata record counts as a deletion; the path is removed as a folder
			// (recursively) or as a file.
			if(entry.MetaData == null  || entry.MetaData.Is_Deleted) {
				if(Directory.Exists(localDir))
				{
					Directory.Delete(localDir, true);
				}
				if(File.Exists(localDir))
				{
					File.Delete(localDir);
				}
				synched.Add(entry.Path.ToLower());
				continue;
			}
			
			if(entry.MetaData.Is_Dir) {
				Directory.CreateDirectory(localDir);
				synched.Add(entry.Path.ToLower());
				continue;
			}
			
			files.Add(entry.MetaData);
		}
		
		return files;
	}

	/// <summary>
	/// True only when path resolves strictly inside folder: with /data/u1, /data/u1/x passes, while
	/// /data/u1, /data/u10/x and /data/u1/../u2/x fail.
	/// </summary>
	private static bool IsUnderFolder(string path, string folder)
	{
		string root = Path.GetFullPath(folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
		string full = Path.GetFullPath(path);
		return full.StartsWith(root) && full.Length > root.Length;
	}

	/// <summary>
	/// Recursive listing below the worlds folder, which must exist or the call throws.
	/// </summary>
	DirectoryInfo[] GetLocalDirs()
	{
		string localDir;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			localDir = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
		} else {
			localDir = Path.Combine(Application.persistentDataPath, "worlds");
		}
		DirectoryInfo info = new DirectoryInfo(localDir);
		return info.GetDirectories("*", SearchOption.AllDirectories);
	}
	
	FileInfo[] GetLocalFiles()
	{
		string localDir;
		if(!string.IsNullOrEmpty(LDUtil.UserID)) {
			localDir = Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
		} else {
			localDir = Path.Combine(Application.persistentDataPath, "worlds");
		}
		DirectoryInfo info = new DirectoryInfo(localDir);
		return info.GetFiles("*", SearchOption.AllDirectories);
	}
}
