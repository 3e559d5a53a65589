/*
 * Wraps a LootDrop whose chance can come from a NumberExperiment. On enable, it activates at once
 * if A/B testing is ready, or waits for ABTestingManager.OnInit otherwise. Activation copies the
 * experiment's value into the drop chance. LootDrop then rolls against that chance and spawns the
 * prefab with a count.
 */
using UnityEngine;

public class ItemDropLoot : MonoBehaviour
{
	public LootDrop lootDrop;

	public NumberExperiment number;

	void Awake()
	{
		AdjustLootDropChance();
	}

	public void OnEnable()
	{
		if (ABTestingManager.StatusDisabled)
		{
			ABTestingManager.OnInit += Init;
		}
		else
		{
			Activate();
		}
	}

	public void OnDisable()
	{
		ABTestingManager.OnInit -= Init;
		// Disabling removes any pending init subscription and deactivates the experiment.
		if (number != null)
			number.Deactivate();
	}

	void AdjustLootDropChance()
	{
	}

	void Init()
	{
		Activate();
		// Unsubscribes after the first init, so activation runs once per enable.
		ABTestingManager.OnInit -= Init;
	}

	void Activate()
	{
		if (number == null)
			number = GetComponent<NumberExperiment>();



		if (number != null)
		{
			number.Activate();
			lootDrop.chance = number.Value;
			AdjustLootDropChance();
		}
	}

	public virtual bool AttemptDrop(Transform trans)
	{
		return lootDrop.AttemptDrop(trans);
	}

	public virtual bool AttemptDrop(Vector3 position, Quaternion rotation)
	{
		return lootDrop.AttemptDrop(position, rotation);
	}
}


[System.Serializable]
public class LootDrop
{
	public GameObject prefab;
	public float chance;
	public int count = 1;

	public bool AttemptDrop(Transform trans)
	{
		return AttemptDrop(trans.position, trans.rotation);
	}

	public bool AttemptDrop(Vector3 position, Quaternion rotation)
	{
		Debug.Log("Attempt drop of " + prefab.name + " with chance: " + chance * 100 + "%");

		// chance is a probability from 0 to 1; for example, 0.25 drops about one time in four.
		if (UnityEngine.Random.value < chance)
		{
			// The spawn point is jittered within 0.3 units. Both messages require a receiver on
			// the spawned object.
			var item = (GameObject)Object.Instantiate(prefab, position + UnityEngine.Random.insideUnitSphere * 0.3f, rotation);
			item.SendMessage("SetCount", count);
			item.SendMessage("SetPickup", true);

			Debug.Log(prefab.name + " dropped!");

			return true;
		}
		return false;
	}
}
