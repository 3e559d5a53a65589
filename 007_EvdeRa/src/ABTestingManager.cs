using UnityEngine;

/// <summary>
/// The A/B testing service: experiments wait for OnInit while it has not started.
/// </summary>
public class ABTestingManager : MonoBehaviour
{
	public string appId;
	static bool started;

	public static event System.Action OnInit;

	public static bool StatusDisabled { get { return !started; } }
	public static bool StatusEnabled { get { return started; } }

	void Awake()
	{
		SplitforceManager.Init(appId, () =>
		{
			started = true;
			if (OnInit != null) OnInit();
		});
	}
}
