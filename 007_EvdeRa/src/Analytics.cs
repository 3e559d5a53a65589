/// <summary>
/// The game's event log for analytics: an event name and "key:value" parameters.
/// </summary>
public static class Analytics
{
	public static void LogEvent(string eventName, params string[] parameters)
	{
		Dbg.DEBUG_MSG("Analytics: " + eventName + " " + string.Join(", ", parameters));
	}

	public static void LogError(string errorName, string message, string source)
	{
		Dbg.ERROR_MSG("Analytics error: " + errorName + " " + message + " (" + source + ")");
	}
}
