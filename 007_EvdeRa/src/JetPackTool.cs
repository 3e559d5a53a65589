/*
 * While enabled, the component lets the player fly with a low fixed gravity as long as the
 * inventory holds Graviton and the player is not swimming, and it spends one unit every five
 * seconds. Enabling switches off third-person view and marks the player mounted. After an
 * end-of-frame wait it saves the motor's gravity and starts two loops: one rechecks fuel and water
 * and toggles flight and sound, the other consumes fuel. Disabling undoes each of these changes.
 */
using System.Collections;
using UnityEngine;
using System.Linq;


public class JetPackTool : MonoBehaviour
{
	private CharacterMotor motor = null;
	/// <summary>
	/// Saved when the tool is enabled, then written back whenever flight stops and again on
	/// disable.
	/// </summary>
	private float prevGravity;

	public GameObject model;
	public AudioSource audioSource;
	public InventoryCollector inventory;
	public UILabel label;
	public GameObject coalCountObj;
	public bool canDrive = false;
	/// <summary>
	/// Static, so all instances share one message of each kind; Start creates each only if it is
	/// still null.
	/// </summary>
	static Notify.TimedMessage fuelWarning;
	static Notify.TimedMessage waterWarning;
	bool viewChanged = false;

	public float gravity = -2.0f;

	private int coalCount { get { return inventory.Count("Graviton"); } }

	public void UpdateCount()
	{
		label.text = T.ItemNames("Graviton")+": [00FF00]"+coalCount;
	}

	void OnEnable()
	{
		StartCoroutine(Enable());
	}

	IEnumerator Enable()
	{
		Notify.Notification(T.UI("Driving"),Color.green,2);

		if(GameSettings.ThirdPersonView)
		{
			GameSettings.instance.transform.Find("ThirdPersonView").GetComponent<BoolPreference>().checkbox.isChecked = false;
			GameSettings.instance.transform.Find("ThirdPersonView").GetComponent<BoolPreference>().OnCheckboxChange(false);
			// Only a view that this code switched off is switched back on in OnDisable.
			viewChanged = true ;
		}

		GameSettings.instance.mounted = true;

		// Waiting until the end of the frame lets Start find the motor and inventory before its
		// gravity is read below.
		yield return new WaitForEndOfFrame();

		coalCountObj.SetActiveRecursively(true);
		prevGravity = motor.flying.gravity;

		if (model!=null) 
		{
			model.SetActiveRecursively(true);
		}

		StartCoroutine(UseCoal());
		StartCoroutine(MyUpdate());

		UpdateCount();
	}
	
	void Start () 
	{
		inventory = GameObject.FindWithTag("Inventory").GetComponent<InventoryCollector>();
		motor = GameObject.FindGameObjectWithTag("Player").GetComponent<CharacterMotor>();
		fuelWarning = fuelWarning ?? new Notify.TimedMessage(T.UI("Not enough Graviton!"),Color.red,2);
		waterWarning = waterWarning ?? new Notify.TimedMessage(T.UI("Can't fly in water!"),Color.red,2);

	}
	
	void OnDisable()
	{
		GameSettings.instance.mounted = false;

		if (viewChanged)
		{
			GameSettings.instance.transform.Find("ThirdPersonView").GetComponent<BoolPreference>().checkbox.isChecked = true;
			GameSettings.instance.transform.Find("ThirdPersonView").GetComponent<BoolPreference>().OnCheckboxChange(true);
			viewChanged = false;
		}
		
		if (audioSource != null)
			audioSource.Stop();
		
		if (motor != null)
		{
			motor.flying.flying = false;
			motor.flying.gravity = prevGravity;
		}
	
		if (model!=null) 
		{
			model.SetActiveRecursively(false);
		}

		if (coalCountObj!=null)
			coalCountObj.SetActiveRecursively(false);
	}
	
	IEnumerator MyUpdate(){
		while (true)
		{
			yield return new WaitForEndOfFrame();
			int count = coalCount;
			// UseCoal also reads canDrive, so fuel is spent only while flight is allowed.
			canDrive = count > 0 && !motor.swimming.swimming;
			if (count <= 0)
			{
				fuelWarning.Send();
			}
			if(motor.swimming.swimming)
			{
				waterWarning.Send();
			}

			if (canDrive)
			{
				motor.flying.flying = true;
				motor.flying.gravity = gravity;
				if (!NGUITools.mute)
				{
					if(!audioSource.audio.isPlaying)
					{
						audioSource.audio.Play();
					}
				}
				else if (audioSource.audio.isPlaying)
				{
					audioSource.audio.Stop();
				}
			}
			else
			{
				if (motor!=null)
				{
					motor.flying.flying = false;
					motor.flying.gravity = prevGravity;
				}
				if(audioSource.audio.isPlaying)
				{
					audioSource.audio.Stop();
				}

			}
			UpdateCount();
			// Together with the end-of-frame wait, each pass runs about once per second.
			yield return new WaitForSeconds(1);
		}
	}

	IEnumerator UseCoal()
	{
		while (true)
		{
			// For example, 3 Graviton give about 15 seconds of flight.
			yield return new WaitForSeconds(5);
			
			if (canDrive) 
			{
				inventory.Consume("Graviton");
				UpdateCount();
			}
		}
	}
}
