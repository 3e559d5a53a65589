// Stand-in for the Vungle video-ad SDK: no ad network here, so it never initialises and no ad is ever available or shown.
using System;

public class AdFinishedEventArgs
{
	public bool WasCallToActionClicked;
	public bool IsCompletedView;
}

public static class Vungle
{
	public static event Action<string> onAdStartedEvent;
	public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;
	public static event Action<string, bool> adPlayableEvent;
	public static event Action<string> onLogEvent;
	public static event Action onInitializeEvent;

	public static void init(string appId, string[] placements) { }
	public static void loadAd(string placementId) { }
	public static bool isAdvertAvailable(string placementId) { return false; }
	public static void playAd(string placementId) { }
}
