// Stand-in for the Boxit cloud-storage client (a Unity asset for a file-hosting service): a local folder stands for the remote store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Boxit
{
	public enum ROOT { sandbox, dropbox }

	public class oAuthToken { }

	public class MetaData
	{
		public string Path;
		public bool Is_Dir;
		public bool Is_Deleted;
		public DateTime UTCDateModified;
		public DateTime ModifiedDate { get { return UTCDateModified.ToLocalTime(); } }
		public List<MetaData> Contents = new List<MetaData>();
	}

	public class DeltaEntry
	{
		public string Path;
		public MetaData MetaData;
	}

	public class Delta
	{
		public List<DeltaEntry> Entries = new List<DeltaEntry>();
		public string Cursor;
		public bool Has_More;
	}

	/// <summary>
	/// Remote paths ("/worlds/a.zip") are files under the store folder (env GAME_CLOUD_PATH, else "cloud-store" under the temp folder),
	/// one subfolder per ROOT. Each call does its work on the coroutine's first step, then calls success or failure.
	/// </summary>
	public class BoxitClient : MonoBehaviour
	{
		/// <summary>The local folder that remote paths mirror when SyncFile has no metadata; when unset, the signed-in account's
		/// folder (persistentDataPath/&lt;pref AccountID&gt;, as the game's sync maps remote paths), or persistentDataPath with none.</summary>
		public string localRoot;
		oAuthToken token;

		public static string Store { get { return Environment.GetEnvironmentVariable("GAME_CLOUD_PATH") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cloud-store"); } }

		public bool IsLinked { get { return token != null; } }

		public IEnumerator Link(Action<oAuthToken> success, Action<string> failure)
		{
			yield return null;
			token = new oAuthToken();
			success(token);
		}

		public IEnumerator GetDelta(string cursor, Action<Delta> success, Action<string> failure)
		{
			return Run(() =>
			{
				DateTime since = string.IsNullOrEmpty(cursor) ? DateTime.MinValue : new DateTime(long.Parse(cursor), DateTimeKind.Utc);
				var delta = new Delta { Cursor = DateTime.UtcNow.Ticks.ToString() };
				string dir = Full(ROOT.sandbox, "/");
				Directory.CreateDirectory(dir);
				foreach (string e in Directory.GetFileSystemEntries(dir, "*", SearchOption.AllDirectories))
				{
					MetaData m = Meta(ROOT.sandbox, e);
					if (m.UTCDateModified > since) delta.Entries.Add(new DeltaEntry { Path = m.Path, MetaData = m });
				}
				return () => success(delta);
			}, failure);
		}

		public IEnumerator GetMetaData(ROOT root, string path, Action<MetaData> success, Action<string> failure)
		{
			return Run(() =>
			{
				string full = Full(root, path);
				MetaData m = Meta(root, full);
				if (m.Is_Dir) m.Contents = Directory.GetFileSystemEntries(full).Select(e => Meta(root, e)).ToList();
				return () => success(m);
			}, failure);
		}

		/// <summary>With metadata, the newer side is copied over the other; without, the local file goes up to the same path under the store.</summary>
		public IEnumerator SyncFile(ROOT root, string localPath, MetaData metadata, Action<DateTime> success, Action<string> failure)
		{
			return Run(() =>
			{
				string remote = Full(root, metadata != null ? metadata.Path : System.IO.Path.GetRelativePath(localRoot ?? System.IO.Path.Combine(Application.persistentDataPath, PlayerPrefs.GetString("AccountID", "")), localPath));
				if (metadata != null && (!File.Exists(localPath) || File.GetLastWriteTimeUtc(localPath) < File.GetLastWriteTimeUtc(remote)))
					Copy(remote, localPath);
				else
					Copy(localPath, remote);
				DateTime modified = File.GetLastWriteTimeUtc(remote);
				return () => success(modified);
			}, failure);
		}

		public IEnumerator CreateFolder(ROOT root, string path, Action<MetaData> success, Action<string> failure)
		{
			return Run(() =>
			{
				string full = Full(root, path);
				Directory.CreateDirectory(full);
				MetaData m = Meta(root, full);
				return () => success(m);
			}, failure);
		}

		public IEnumerator UploadFile(ROOT root, string localPath, string remotePath, Action<MetaData> success, Action<string> failure)
		{
			return Run(() =>
			{
				string full = Full(root, remotePath);
				Copy(localPath, full);
				MetaData m = Meta(root, full);
				return () => success(m);
			}, failure);
		}

		public IEnumerator DownloadFile(ROOT root, string remotePath, string localPath, Action<string> success, Action<string> failure)
		{
			return Run(() =>
			{
				Copy(Full(root, remotePath), localPath);
				return () => success(localPath);
			}, failure);
		}

		IEnumerator Run(Func<Action> work, Action<string> failure)
		{
			yield return null;
			Action done = null;
			string error = "Not linked";
			if (IsLinked)
				try { done = work(); }
				catch (IOException e) { error = e.Message; }
			if (done != null) done(); else failure(error);
		}

		static string Full(ROOT root, string path)
		{
			return System.IO.Path.Combine(Store, root.ToString(), path.TrimStart('/', '\\'));
		}

		static MetaData Meta(ROOT root, string full)
		{
			bool dir = Directory.Exists(full);
			if (!dir && !File.Exists(full)) throw new FileNotFoundException("Path not found: " + full);
			return new MetaData
			{
				Path = "/" + System.IO.Path.GetRelativePath(System.IO.Path.Combine(Store, root.ToString()), full).Replace('\\', '/'),
				Is_Dir = dir,
				UTCDateModified = dir ? Directory.GetLastWriteTimeUtc(full) : File.GetLastWriteTimeUtc(full),
			};
		}

		/// <summary>The copy keeps the source's time, so both sides read as equal afterwards.</summary>
		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(to));
			File.Copy(from, to, true);
			File.SetLastWriteTimeUtc(to, File.GetLastWriteTimeUtc(from));
		}
	}
}
