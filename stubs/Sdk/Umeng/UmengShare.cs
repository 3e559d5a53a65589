// Stand-in for the Umeng share SDK (UmengShare, Platform): no share is made; the callback gets the SDK's code for a share not made.
public enum Platform { QQ, QZONE, WEIXIN, WEIXIN_CIRCLE }

public class UmengShare
{
	public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

	/// <summary>The SDK's code for a share that was not made (cancelled); 200 is a share made.</summary>
	public const int NotShared = 40000;
	/// <summary>The code each share reports; only a test's own call sets another.</summary>
	public static int statusCode = NotShared;

	public static void DirectShare(Platform platform, string text, string imagePath, string title, string targetUrl, ShareDelegate callback)
	{
		callback(platform, statusCode, statusCode == 200 ? string.Empty : "share not made");
	}
}
