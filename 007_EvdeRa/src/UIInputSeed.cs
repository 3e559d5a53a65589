using System.Text;

/// <summary>
/// Random keys for seeds and transaction ids.
/// </summary>
public class UIInputSeed
{
	const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
	static readonly System.Random random = new System.Random();

	public static string GetUniqueKey(int length)
	{
		StringBuilder key = new StringBuilder(length);
		lock (random)
			for (int i = 0; i < length; i++) key.Append(chars[random.Next(chars.Length)]);
		return key.ToString();
	}
}
