using UnityEngine;

/// <summary>
/// AdMobManager.cs接管了
/// </summary>
public class LDVungleManager : MonoBehaviour
{

    /// <summary>
    /// Set only from the SDK initialize callback. Callers can check it before offering an ad.
    /// </summary>
    public static bool adInited = false;
    /// <summary>
    /// Static so the static showAds can store the callback that the finished handler later runs.
    /// Each showAds call replaces the previous one.
    /// </summary>
    private static System.Action AdFinishedAction = null;    //用于解耦广告处理与广告回调处理
    private string appID;
    private string iosAppID = "YOUR_VUNGLE_IOS_APP_ID";
    private string androidAppID = "android_app_id";
    private string windowsAppID = "windows_app_id";
    static string[] placements = new string[] { "YOUR_VUNGLE_PLACEMENT_ID_1", "YOUR_VUNGLE_PLACEMENT_ID_2" };

    public void initVungle()
    {
        // Handlers are attached before init so the SDK's initialize event is not missed.
        initializeEventHandlers();
#if UNITY_ANDROID
        appID = androidAppID;
#elif UNITY_WSA
        appID = windowsAppID;
#else
        appID = iosAppID;
#endif
        Vungle.init(appID, placements);
    }

    private void initializeEventHandlers()
    {
        Vungle.onAdStartedEvent += (placementID) =>
        {
            Debug.Log("Ad " + placementID + " is starting!  Pause your game  animation or sound here.");
        };

        // Runs on every finish, completed view or not, and treats it as a successful play.
        Vungle.onAdFinishedEvent += (placementID, args) =>
        {
            Debug.Log("Ad finished - placementID " + placementID + ", was call to action clicked:" + args.WasCallToActionClicked + ", is completed view:" + args.IsCompletedView);
            //作为广告播放成功处理
            AdFinishedAction();
        };

        Vungle.adPlayableEvent += (placementID, adPlayable) =>
        {
            Debug.Log("Ad's playable state has been changed! placementID " + placementID + ". Now: " + adPlayable);

        };

        Vungle.onLogEvent += (log) =>
        {
            Debug.Log("Log: " + log);
        };

        Vungle.onInitializeEvent += () =>
        {
            adInited = true;
            Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID_1");
            Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID_2");
            Debug.Log("SDK initialized");
        };
    }

    /// <summary>
    /// True as soon as any one placement reports an ad ready.
    /// </summary>
    public static bool isVungleAdsAvailable() 
    {
        for (int i = 0; i < placements.Length; i++)
        {
            if (Vungle.isAdvertAvailable(placements[i]))
            {
                return true;
            }
        }
        return false;
    }

    void Start()
    {
    }

    /// <summary>
    /// Plays at most one ad: the first ready placement in array order. If none is ready, nothing
    /// plays and the action stays stored.
    /// </summary>
    public static void showAds(System.Action handleFinished)
    {
        AdFinishedAction = handleFinished;
        for (int i = 0; i < placements.Length; i++)
        {
            if (Vungle.isAdvertAvailable(placements[i]))
            {
                Vungle.playAd(placements[i]);
                return;
            }
        }
    }

}
