/*
 * Saddle tool that decides by tag whether a target can be ridden: vehicles are refused, and pets,
 * enemies and animals need a Mount component. Pets also need a high enough level and enemies low
 * enough health. Any other tag falls through to the base Use behaviour. A target that passes every
 * check is sent OnMount, but only while nothing is ridden. The warnings are static and shared by
 * all saddles.
 */
using UnityEngine;

public class Saddle : Use 
{
	public InventoryCollector collector;
	public GameObject handTool = null;
	static Notify.TimedMessage vehicleWarning;
	static Notify.TimedMessage petWarning;
	static Notify.TimedMessage mobWarning;
	static Notify.TimedMessage enemyWarning;

	void OnEnable()
	{
		if (handTool != null) handTool.SetActiveRecursively(true);
		if (handTool != null) { handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver); }
		// The ?? creates each warning once, on the first enable of any Saddle, and keeps it after
		// that.
		vehicleWarning = vehicleWarning ?? new Notify.TimedMessage(T.UI("Can't mount a vehicle with the Saddle!"), Color.red, 2);
		petWarning = petWarning ?? new Notify.TimedMessage(T.UI("Can't mount this pet until it reaches lvl 30!"), Color.red, 2);
		mobWarning = mobWarning ?? new Notify.TimedMessage(T.UI("Can't mount this creature!"), Color.red, 2);
		enemyWarning = enemyWarning ?? new Notify.TimedMessage(T.UI("Can't mount enemy creature with less than 50% health!"), Color.red, 2);
		
		if (PlayerMounted.isMounted)
		{
			PlayerMounted.unmountButton.SetActive(true);
		}
	}

	void OnDisable()
	{
		if (handTool != null) handTool.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		if (PlayerMounted.isMounted)
		{
			PlayerMounted.unmountButton.SetActive(false);
		}
	}


	protected override void ActivateObject(GameObject go)
	{

		if (go.CompareTag("Vehicle"))
		{
			vehicleWarning.Send();
			return;
		}
		if (go.CompareTag("Pet"))
		{
			if (!VerifyMount(go)) return;
			PetExperience experience = go.GetComponent<PetExperience>();
			// A pet at curLvl 28 is refused, while one at 29 can be mounted.
			if (experience.curLvl < 29)
			{
				petWarning.Send();
				return;
			}
		}
		else if (go.CompareTag("Enemy"))
		{
			if (!VerifyMount(go)) return;
			Health health = go.GetComponent<Health>();
			// A target without Health is skipped silently, with no warning shown.
			if (health == null) {  return; }
			// For example, 40 of 100 gives 40, which passes, while 60 of 100 gives 60, which is
			// over 50 and refused.
			float healthPercent = 100 * (health.curHealth / health.maxHealth);
			if (healthPercent > 50)
			{
				enemyWarning.Send();
				return;
			}
		}
		else if (go.CompareTag("Animal"))
		{
			if (!VerifyMount(go)) return;
		}
		else
		{
			base.ActivateObject(go);
			return;
		}
		
		// If something is already ridden, a target that passed the checks is ignored without any
		// message.
		if (!PlayerMounted.isMounted)
		{
			Notify.Notification(T.UI("Сreature mounted"),Color.green, 2);
			go.SendMessage("OnMount", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	bool VerifyMount(GameObject go)
	{
		if (go.GetComponent<Mount>() == null)
		{
			mobWarning.Send();
			return false;
		}
		return true;
	}
}
