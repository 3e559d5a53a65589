/*
 * Ties local save data to the current LDUtil.UserID. Start resolves a worlds folder, under the
 * user id when one exists, and ensures 1.bin holds LDUtil.UID. When 1.bin has text and checkUserId
 * reports a mismatch, worlds and character files are wiped and 1.bin is rewritten. checkUserId
 * reads an integer id from a .dat marker whose name UserDataPrefs stores, and WriteUserId writes
 * that marker and records its name. Awake sets _instance, which Start and checkUserId use for
 * rewriting.
 */
using UnityEngine;
using System.IO;

public class LDLocalUsrID : MonoBehaviour 
{
	public string _path;       
	public string _name ;
	
	public StreamWriter _streamWriter;    
	public StreamReader _streamReader;
	public FileInfo _fileInfo;

	public WorldManager worldManager;

	public string _text;

	public static LDLocalUsrID _instance;
	void Awake()
	{
		_instance = this;
	}

	void Start () {
		Dbg.DEBUG_MSG ("当前存储的id是————————————————————————" + LDUtil.UserID);

		if (!string.IsNullOrEmpty (LDUtil.UserID)) {
			LDUtil.FoldersClearUp();
			// Per-user path "<persistentDataPath>/<UserID>/worlds"; with no user id, the shared
			// "worlds" folder is used.
			_path = Path.Combine(Application.persistentDataPath,LDUtil.UserID+"/worlds");
		} else {
			_path = Application.persistentDataPath+ "/worlds";
		}
		
		if (!Directory.Exists (_path)) {
			Directory.CreateDirectory (_path);
		}
		
		_name = "1.bin";			
		
		_fileInfo = new FileInfo (_path + "//" + _name);
		
		if (_fileInfo.Exists)
		{	
			try
			{
				_streamReader = File.OpenText(_path + "//" + _name);
				_text = _streamReader.ReadToEnd();

				// An empty 1.bin skips the id check entirely.
				if (!string.IsNullOrEmpty(_text)&&!checkUserId())
				{
					DeleteAll();
					_instance.WriteID();
				}
			}
			catch
			{}
			finally
			{

				if(_streamReader!=null){_streamReader.Close();}
			}
		}
		else
		{	
			WriteID();
		}

		
	}

	public bool checkUserId()
	{
		string path;
		if (!string.IsNullOrEmpty (LDUtil.UserID)) {
			path = Path.Combine (Application.persistentDataPath, LDUtil.UserID + "/worlds");
		} else {
			path = Application.persistentDataPath + "/worlds";
		}
		// Marker file name without its ".dat" extension.
		string fileName = UserDataPrefs.GetInstance().GetWorldDataName();
		if (!string.IsNullOrEmpty(fileName))
		{
			FileInfo f = new FileInfo(path + "//" + fileName+".dat");
			
			if (f.Exists)
			{
				FileStream fs = null;
				BinaryReader br = null;
				
				try
				{
					fs = new FileStream(f.ToString(), FileMode.Open, FileAccess.Read);
					br = new BinaryReader(fs);
					
					// Reads the first four bytes as an int and compares its decimal text with
					// UserID, so 1234 matches "1234" but not "01234". The string is never empty.
					string userId = string.Empty + br.ReadInt32();
					
					if (!string.IsNullOrEmpty(userId))
					{
						if(!userId.Equals(LDUtil.UserID))
						{
							br.Close();
							// The reader is closed before deleting files and rewriting the marker
							// with the current id.
							DeleteAll();
							_instance.WriteUserId(fileName);
							return false;
						}
						else
						{
							return true;
						}
					}


				}
				catch (IOException e)
				{
					Dbg.WARNING_MSG(e);
					// An IO error counts as a match, so no data is deleted.
					return true;
				}
				finally
				{
					
					if(br!=null){br.Close();}
					if(fs!=null){fs.Close();}
					
				}

			}
			else{

				// A recorded name whose file is missing gets a fresh random 16-character marker
				// and returns false. With no name recorded, the same steps return true.
				fileName = RandomUtils.generateString(16);
				WriteUserId(fileName);
				return false;
			}
		}else{
			fileName = RandomUtils.generateString(16);
			WriteUserId(fileName);
			return true;
		}
		return false;
	}
	
	public void WriteUserId(string fileName)
	{	
		string path;
		if (!string.IsNullOrEmpty (LDUtil.UserID)) {
			path = Path.Combine (Application.persistentDataPath, LDUtil.UserID + "/worlds");
		} else {
			path = Application.persistentDataPath + "/worlds";
		}
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}		
		
		FileInfo f = new FileInfo(path + "//" + fileName+".dat");
		
		FileStream fs;
		
		if (!f.Exists)
		{
			fs = f.Create();
		}
		else
		{
			// OpenWrite does not truncate, so only the first four bytes are overwritten.
			fs = f.OpenWrite();
		}
		
		BinaryWriter w = new BinaryWriter(fs);			
		// int.Parse throws when UserID is empty or not an integer.
		int s = int.Parse(LDUtil.UserID);
		w.Write(s);
		w.Flush();		
		
		w.Close();
		fs.Close();		
		
		UserDataPrefs.GetInstance().SetWorldDataName(fileName);
	}

	public void WriteID()
	{
		try
		{
			// CreateText replaces 1.bin's contents; errors are swallowed.
			_streamWriter = _fileInfo.CreateText();
			_text=LDUtil.UID;
			
			_streamWriter.Write(_text);
		}
		catch
		{
				
		}
		finally
		{
			if(_streamWriter!=null){_streamWriter.Close();}
		}
	}

	void DeleteAll()
	{
		string path;
		
		if (!string.IsNullOrEmpty(LDUtil.UserID))
		{
			path =Path.Combine(Application.persistentDataPath,LDUtil.UserID+"/worlds");
		}else{
			path = Application.persistentDataPath+ "/worlds";
		}
		
		if (Directory.Exists (path))
		{
			string[] Worlds = System.IO.Directory.GetDirectories(path);
			
			for(int i=0; i<Worlds.Length; i++)
			{
				DirectoryInfo dirInfo = new DirectoryInfo(Worlds[i]);
				// Each world subfolder is deleted through WorldManager by its folder name.
				worldManager.Delete (dirInfo.Name);                                          
			}
		}

		if (!string.IsNullOrEmpty(LDUtil.UserID))
		{
			path =Path.Combine(Application.persistentDataPath,LDUtil.UserID+"/characters");
		}else{
			path = Application.persistentDataPath+ "/characters";
		}
		
		if (Directory.Exists (path))
		{
			int fileCount = Directory.GetFiles(path).Length;
			string[] characterN = System.IO.Directory.GetFiles(path);
			
			
			for(int i = 0; i < fileCount; i++)
			{
				string fullName = characterN[i];
			
				FileInfo fil = new FileInfo(fullName);
				
				// Every character file except config.dat is removed; subfolders are left alone.
				if (fil.Name.Equals("config.dat")) {
					continue;
				}
				
				File.Delete (fil.FullName);
				
			}
		}
	}


}
