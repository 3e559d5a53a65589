/// <summary>
/// String helpers.
/// </summary>
public class StringUtil
{
	public static bool isEmpty(string s)
	{
		return string.IsNullOrEmpty(s);
	}
}
