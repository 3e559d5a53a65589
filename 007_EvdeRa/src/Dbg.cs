using UnityEngine;

/// <summary>
/// The game's log: messages below debugLevel (set by LDInit.Awake) are dropped.
/// </summary>
public static class Dbg
{
	public static DEBUGLEVEL debugLevel = DEBUGLEVEL.ALL;

	public static void DEBUG_MSG(object msg, Object context = null)
	{
		if (debugLevel <= DEBUGLEVEL.DEBUG) Debug.Log(msg, context);
	}

	public static void WARNING_MSG(object msg, Object context = null)
	{
		if (debugLevel <= DEBUGLEVEL.WARNING) Debug.LogWarning(msg, context);
	}

	public static void ERROR_MSG(object msg, Object context = null)
	{
		if (debugLevel <= DEBUGLEVEL.ERROR) Debug.LogError(msg, context);
	}
}
