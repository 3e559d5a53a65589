/// <summary>
/// 过滤器帮助类
/// </summary>
public sealed partial class FilterHelper
{
    private const string digitPattern = "[0-9]";
    private const string letterPattern = "[a-zA-Z]";
    /// <summary>
    /// Range U+4E00 to U+9FA5 covers common CJK unified ideographs only.
    /// </summary>
    private const string chinesePattern = "[\\u4e00-\\u9fa5]";
    //UC定制的一套规则，也需要检测
    /// <summary>
    /// Null until assigned elsewhere; text is matched against these.
    /// </summary>
    private static string[] pattens;
}
