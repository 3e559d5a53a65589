/// <summary>
/// The stages and outcomes of a cloud backup download.
/// </summary>
public enum DownloadStatusEnum
{
	Downloading,
	Verifying,
	Uncompressing,
	Success,
	Error_NetError,
	Map_Broken,
	Database_Error,
	Download_Cancel,
	Version_Error,
}
