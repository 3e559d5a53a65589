using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Syravia.Terrain.chunk;

/// <summary>
/// The saved worlds of the player: folders under persistentDataPath/[UserID/]worlds.
/// </summary>
public class WorldManager : MonoBehaviour
{
	public class WorldDescription
	{
		public string name;
	}

	/// <summary>Name of the world last opened with Load.</summary>
	public static string loadedWorldName;

	static string WorldsPath
	{
		get
		{
			if (!string.IsNullOrEmpty(LDUtil.UserID))
				return Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/worlds");
			return Path.Combine(Application.persistentDataPath, "worlds");
		}
	}

	/// <summary>Every world folder (one holding a seed.txt).</summary>
	public List<WorldDescription> List()
	{
		var worlds = new List<WorldDescription>();
		if (Directory.Exists(WorldsPath))
		{
			foreach (DirectoryInfo dir in new DirectoryInfo(WorldsPath).GetDirectories())
			{
				if (File.Exists(Path.Combine(dir.FullName, "seed.txt")))
					worlds.Add(new WorldDescription { name = dir.Name });
			}
		}
		return worlds;
	}

	public IWorldPersistence Load(string name)
	{
		loadedWorldName = name;
		return new FSWorldPersistenceV2(new DirectoryInfo(Path.Combine(WorldsPath, name)));
	}

	/// <summary>A new world folder with that seed.</summary>
	public IWorldPersistence Create(string name, string seed)
	{
		return new FSWorldPersistenceV2(new DirectoryInfo(Path.Combine(WorldsPath, name)), seed);
	}

	public void Delete(string name)
	{
		string path = Path.Combine(WorldsPath, name);
		if (Directory.Exists(path))
			Directory.Delete(path, true);
	}
}
