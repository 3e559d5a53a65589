/// <summary>
/// The stages and outcomes of a cloud backup upload.
/// </summary>
public enum UploadStatusEnum
{
	Compressing,
	Uploading,
	Verifying,
	Success,
	Error_NetError,
	Error_CompressError,
	Error_VersionError,
}
