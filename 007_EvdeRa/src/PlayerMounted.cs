/*
 * Keeps the object the player is riding in static state, filled in by Start from the one
 * PlayerMounted in the scene, so Start must run before mounted is set. Setting mounted shows or
 * hides the hand tools by scale, updates the UI buttons, gives the player two seconds of
 * immortality and raises OnMounted on mounting. UnMount only asks the ridden object to dismount.
 */
using UnityEngine;

public class PlayerMounted : MonoBehaviour 
{
	public static event System.Action<GameObject> OnMounted;

	static PlayerMounted player;
	static PlayerHealth healthController;
	public static GameObject unmountButton; 
	static GameObject _mounted;

	[System.Serializable]
	public class HandTools
	{
		public GameObject visuals;
		public Vector3 defaultSize;
	}
	
	public static bool isMounted { get { return mounted != null; } }

	public static GameObject mounted
	{
		get
		{
			return _mounted;
		}
		set
		{
			_mounted = value;
			
			if (unmountButton != null)
			{
				if (!isMounted)
				{
					// Clearing the mount hides the unmount button; mounting leaves it as it is
					// here, because Saddle.OnEnable shows it.
					unmountButton.SetActive(isMounted);
				}
				else
				{
					// The summon button is reached as a sibling of the unmount button, so both
					// must share a parent.
					GameObject summonButton = unmountButton.transform.parent.Find("SummonButton").gameObject;
					if (summonButton != null)
					{
						UIButtonMessage btn = summonButton.GetComponent<UIButtonMessage>();
						if (btn && btn.target)
						{
							Summoner summoner = btn.target.GetComponent<Summoner>();
							if (summoner)
							{
								summoner.CheckMounted(true);
							}
						}
					}
				}
			}
			
			healthController.ImmortalForSec(2);

			if (isMounted)
			{
				foreach (HandTools tool in player.tools)
				{
					// Tools are hidden by scaling to zero rather than deactivating, and the
					// dismount branch puts back each defaultSize.
					tool.visuals.transform.localScale = Vector3.zero;
				}
				if (OnMounted != null)
				{
					OnMounted(_mounted);
				}
			}
			else
			{
				foreach (HandTools tool in player.tools)
				{
					tool.visuals.transform.localScale = tool.defaultSize;
				}
			}
		}
	}

	
	public HandTools[] tools;

	public GameObject button;

	void Start ()
	{
		player = this;
		unmountButton = button;
		healthController = gameObject.GetComponent<PlayerHealth>();
	}
	
	public static void UnMount()
	{
		if (_mounted != null)
		{
			// The ridden object has to handle this message itself; mounted is not cleared here.
			_mounted.SendMessage("UnMount");
		}
	}
}
