using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

public class Zipper {
	
	public static void ZipFolders(string outPathname, List<string> folderNames)
	{
		FileStream fsOut = File.Create(outPathname);

		ZipOutputStream zipStream = new ZipOutputStream(fsOut);
		
		zipStream.SetLevel(9); //0-9, 9 being the highest level of compression
		
		foreach(string folderName in folderNames)
		{
			if(!Directory.Exists(folderName)) {
				continue;
			}
			char[] split = {'/', '\\'};
			// The offset sits at the last separator, so each folder's own name leads its entries.
			// For example, "a/b/world" gives offset 3 and entries like "world/x.dat"; CleanName
			// strips the leading slash.
			int folderOffset = folderName.LastIndexOfAny(split);
	
			CompressFolder(folderName, zipStream, folderOffset);
		}
		
		
		// With IsStreamOwner set, Close also closes fsOut.
		zipStream.IsStreamOwner = true;
		zipStream.Close();
	}

	public static void ZipFolder(string outPathname, string folderName)
	{
		FileStream fsOut = File.Create(outPathname);
		ZipOutputStream zipStream = new ZipOutputStream(fsOut);
		
		zipStream.SetLevel(9); //0-9, 9 being the highest level of compression
		
		// Skips the folder path plus one separator, so entries are relative to the folder. For
		// example, "C:\w" gives offset 5 and "C:\w\a.dat" becomes "a.dat".
		int folderOffset = folderName.Length + (folderName.EndsWith("\\") ? 0 : 1);
		
		CompressFolder(folderName, zipStream, folderOffset);
		
		
		zipStream.IsStreamOwner = true;
		zipStream.Close();
	}

	/// <summary>
	/// Writes a folder's files before recursing into its subfolders. Empty folders produce no
	/// entry.
	/// </summary>
	static void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset)
	{
		string[] files = Directory.GetFiles(path);
		
		foreach(string filename in files)
		{
			FileInfo fi = new FileInfo(filename);
			
			string entryName = filename.Substring(folderOffset); // Makes the name in zip based on the folder
			while (entryName.StartsWith("\\")) entryName = entryName.Substring(1);
			entryName = ZipEntry.CleanName(entryName); // Removes drive from name and fixes slash direction
			Debug.Log("Compressing entry " + entryName);
			ZipEntry newEntry = new ZipEntry(entryName);
			newEntry.DateTime = fi.LastWriteTime; // Note the zip format stores 2 second granularity
			
			newEntry.Size = fi.Length;
			
			zipStream.PutNextEntry(newEntry);
			
			// Zip the file in buffered chunks
			// the "using" will close the stream even if an exception occurs
			byte[] buffer = new byte[4096];
			using(FileStream streamReader = File.OpenRead(filename))
			{
				StreamUtils.Copy(streamReader, zipStream, buffer);
			}
			zipStream.CloseEntry();
		}
		string[] folders = Directory.GetDirectories(path);
		foreach(string folder in folders)
		{
			CompressFolder(folder, zipStream, folderOffset);
		}
	}

	/// <summary>
	/// Returns false on any exception, and files already written stay in place. Folders are created
	/// from file paths because directory entries are ignored.
	/// </summary>
	public static bool UnzipFolder(string archiveFilenameIn, string outFolder)
	{
		ZipFile zf = null;
		try
		{
			FileStream fs = File.OpenRead(archiveFilenameIn);
			zf = new ZipFile(fs);
			string outRoot = Path.GetFullPath(outFolder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
			
			foreach (ZipEntry zipEntry in zf) {
				if (!zipEntry.IsFile) {
					continue; // Ignore directories
				}
				
				String entryFileName = zipEntry.Name;
				
				byte[] buffer = new byte[4096];     // 4K is optimum
				Stream zipStream = zf.GetInputStream(zipEntry);
				
				String fullZipToPath = Path.Combine(outFolder, entryFileName);
				// Skips entries that resolve outside outFolder, such as "../x".
				if (!Path.GetFullPath(fullZipToPath).StartsWith(outRoot)) {
					continue;
				}
				string directoryName = Path.GetDirectoryName(fullZipToPath);
				if (directoryName.Length > 0)
					Directory.CreateDirectory(directoryName);
				
				// Unzip file in buffered chunks. This is just as fast as unpacking
				// to a buffer the full size of the file, but does not waste memory.
				// The "using" will close the stream even if an exception occurs.
				using (FileStream streamWriter = File.Create(fullZipToPath)) {
					StreamUtils.Copy(zipStream, streamWriter, buffer);
				}
			}
			return true;
		} catch(Exception)
		{
			return false;
		}
		finally {
			if (zf != null) {
				zf.IsStreamOwner = true; // Makes close also shut the underlying stream
				zf.Close(); // Ensure we release resources
			}
		}
	}
}
