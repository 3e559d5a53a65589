/// <summary>
/// Random values.
/// </summary>
public class RandomUtils
{
	const string chars = "0123456789abcdefghijklmnopqrstuvwxyz";

	/// <summary>A random string of letters and digits of the given length.</summary>
	public static string generateString(int length)
	{
		char[] s = new char[length];
		for (int i = 0; i < length; i++) s[i] = chars[UnityEngine.Random.Range(0, chars.Length)];
		return new string(s);
	}
}
