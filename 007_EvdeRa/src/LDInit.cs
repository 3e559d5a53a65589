using UnityEngine;
/// <summary>
/// L d init. called at start.
/// </summary>
public class LDInit : MonoBehaviour {
	// 异常处理log级别定义 debugLevel为3 1和2都会进行异常上报，注意！！！正式打包上线时要让debugLevel等于3 才可以开关所有后台
	public DEBUGLEVEL debugLevel = DEBUGLEVEL.ALL;
	/// <summary>
	/// Applied in Awake so the logging level is set before any Start method writes a log.
	/// </summary>
	public void Awake(){
		Dbg.debugLevel = debugLevel;
	}

	void Start () {
		// Startup resets of session flags; GetVIPinfo and CurrentOrder are cleared here as well.
		LDGameState.hasGetServerTime = false;
		if(Application.platform == RuntimePlatform.Android)
		{
			// Both branches assign the same value, so the platform check has no effect on the
			// result.
			LDReYun.ISDebug = false;
		}
		else
		{
			LDReYun.ISDebug = false;
		}
		LDGameState.GetVIPinfo = false;
		LDGameState.CurrentOrder = -1;
	}
}
