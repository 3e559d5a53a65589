/*
 * Moves a directory to a new path and replaces any existing destination, returning false instead
 * of throwing. The two overloads take path strings or DirectoryInfo objects and run the same
 * steps: check the source, create the destination's parent, delete the old destination, then move.
 */
using System.IO;
using System;

public class IOUtils
{
	public static bool moveFolder( string srcFilePath, string destFilePath )
	{
		try
		{
			DirectoryInfo srcFolder = new DirectoryInfo( srcFilePath );
			if ( !srcFolder.Exists )
			{
				return false;
			}

			DirectoryInfo destParent = Directory.GetParent( destFilePath );
			if ( !destParent.Exists )
			{
				destParent.Create();
			}

			DirectoryInfo destFolder = new DirectoryInfo( destFilePath );

			if ( destFolder.Exists )
			{
				// Delete() with no argument removes only an empty directory; if the destination
				// has contents it throws, the catch returns false, and the source stays where it
				// was.
				destFolder.Delete();
			}

			srcFolder.MoveTo( destFilePath );

			return true;
		}
		catch ( System.Exception ) 
		{
			return false;
		}
	}

	public static bool moveFolder( DirectoryInfo srcFolder, DirectoryInfo destFolder )
	{
		try
		{
			if ( !srcFolder.Exists )
			{
				return false;
			}

			if ( !destFolder.Parent.Exists )
			{
				destFolder.Parent.Create();
			}

			if ( destFolder.Exists )
			{
				destFolder.Delete();
			}

			srcFolder.MoveTo( destFolder.FullName );

			return true;
		}
		catch ( System.Exception ) 
		{
			return false;
		}
	}
}
