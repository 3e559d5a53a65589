/*
 * Tracks a pet's hunger, which drains every second, and feeds the pet automatically from an
 * inventory collector. When hungerPerSec is positive, Start scales max hunger by 1.05 per saved
 * level, restores the saved hunger, hooks level-ups and starts the drain coroutine. Start then
 * builds the food list from item names and always starts the auto-feed check. Every change to
 * hunger is clamped, saved to CharPrefs under the object's name and drawn on the bar, and the
 * redraw may make the pet speak.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Hunger : MonoBehaviour
{
    public float barObjectSize = 400;
    public float curHunger;
    public float maxHunger;
    public float hungerPerSec;

    public Slider hungerBarObject;
    public Image hungerBarIcon;

    float hungerBarLength;

    public PetNames.Type type;

    public GameObject hitLable;

    private PetExperience exp;
    private float hunger;
    public float hungerDamage;
    SpeakBubbleControl speakControl;

    private Health _health;
    public Health health
    {
        get
        {
            return _health;
        }
    }

    public InventoryCollector collector;
    public List<string> foodDesired;
    private List<Consumable> foodItems;

    static AudioSource eatSound;

    void Start()
    {
        if (eatSound == null)
        {
			// The eat sound source is static, so all instances share it and it is looked up by tag
			// only once.
			eatSound = GameObject.FindWithTag("EatSounds").audio;
        }


        _health = GetComponent<Health>();

        if (hungerPerSec > 0)
        {
            speakControl = GetComponent<SpeakBubbleControl>();
            exp = GetComponent<PetExperience>();

			int _level = CharPrefs.Current().GetInt(gameObject.name + " Current Level", 0);

			// hunger keeps the inspector's base maximum so that level scaling always starts from
			// the base and not from an already scaled value. Example: base 100 at level 10 gives
			// about 162.9.
			hunger = maxHunger;

			maxHunger = Mathf.Pow(1.05f, _level) * hunger;

			// Saved hunger is capped at the new maximum; without a saved value, the pet starts
			// full.
			curHunger = Mathf.Min(CharPrefs.Current().GetFloat(gameObject.name + " Hunger", maxHunger), maxHunger);
            UpdateBars();

            if (exp != null)
            {
                exp.OnLevelUp += UpdateMaxHunger;
            }

            StartCoroutine(PetHunger());
        }

        if (foodDesired.Count > 0)
        {
            foodItems = new List<Consumable>();
            Consumable consumer;

            foreach (string itemName in foodDesired)
            {
                consumer = new Consumable();
                consumer.item = InvDatabase.FindByName(itemName);
                consumer.hunger = consumer.item.FindEffect(InvEffect.GetKey(
                                        InvEffect.Identifier.HungerMagic,
                                        InvEffect.Modifier.Added));
                consumer.health = consumer.item.FindEffect(InvEffect.GetKey(
                                        InvEffect.Identifier.HealthMagic,
                                        InvEffect.Modifier.Added));
                foodItems.Add(consumer);
            }
        }
        else
        {
            Debug.LogWarning("HUNGER: " + name + " cannot satisfy hunger");
        }

        StartCoroutine("CheckAutoFeed");

        // The name list is dropped once it has been converted to foodItems.
        foodDesired = null;
    }

    public IEnumerator PetHunger()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);

            if (curHunger > 0)
            {
                AddjustCurrentHunger(-hungerPerSec);
            }
        }
    }

    public IEnumerator CheckAutoFeed()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // Feeds the pet when either hunger or health is below half its maximum.
            if (curHunger < maxHunger * 0.5f || health.curHealth < health.maxHealth * 0.5f)
            {
                AutoFeed();
            }
        }
    }

    public void AutoFeed()
    {
        if (foodItems == null)
        {
            return;
        }
        // Eats one unit of the first listed food the collector can supply and stops there, so at
        // most one item is eaten per call. Health Potion entries are always skipped.
        foreach (Consumable food in foodItems)
        {
            if (food.item.name == "Health Potion")
            {
                continue;
            }
            if (collector.CanConsume(food.item.name, -1, 1))
            {

                // Effects are applied before the item is removed from the collector.
                food.item.ApplyEffects(gameObject, gameObject);
                collector.Consume(food.item.name, -1, 1);

				if (!NGUITools.mute)
                {
                    AudioSource.PlayClipAtPoint(eatSound.clip, transform.position);
                }

                return;
            }
        }
    }

    public bool CanConsume(InvBaseItem item)
    {
        if (foodItems == null)
        {
            return false;
        }
        foreach (Consumable food in foodItems)
        {
            if (food.item == item)
            {
                return true;
            }
        }
        return false;
    }

    public void AddjustCurrentHunger(float adj)
    {
        curHunger += adj;
        if (curHunger >= maxHunger)
        {
            curHunger = maxHunger;
        }
        if (curHunger < 0)
        {
            curHunger = 0;
        }

        // Only gains show a floating label, which is offset randomly up to half a unit
        // horizontally and shrunk to 70%.
        if (hitLable != null && adj > 0)
        {
            GameObject clone = (GameObject)Instantiate(hitLable, new Vector3(transform.position.x + UnityEngine.Random.Range(-0.5f, 0.5f), transform.position.y, transform.position.z + UnityEngine.Random.Range(-0.5f, 0.5f)), transform.rotation);
            clone.SendMessage("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver);
            clone.SendMessage("SetColor", Color.blue, SendMessageOptions.DontRequireReceiver);
            clone.transform.parent = transform;

            clone.transform.localScale *= 0.7f;

        }
		// Every change is saved under the object's name, so objects with the same name share one
		// saved value.
		CharPrefs.Current().SetFloat(gameObject.name + " Hunger", curHunger);

        UpdateBars();
    }

    public void UpdateBars()
    {
        if (hungerBarObject != null && hungerBarIcon != null)
        {

            // The bar fraction stays between 0 and 1 because curHunger is clamped to that range.
            hungerDamage = (curHunger / maxHunger);


            hungerBarObject.value = hungerDamage;
            if (hungerBarLength > 0)
            {
                hungerBarObject.value = hungerDamage;
            }
            else
            {
            }
            // The icon shows below 90% of max hunger, and each such update may also trigger
            // speech.
            if (curHunger < maxHunger * 0.9f)
            {
           
                hungerBarIcon.enabled = true;
                Talk();
            }
            else
            {
                hungerBarIcon.enabled = false;
            }

             
        }
    }

    public void UpdateMaxHunger()
    {
        // On level-up, max hunger is rescaled from the base value and hunger refills to full.
        maxHunger = Mathf.Pow(1.05f, exp.curLvl) * hunger;
        curHunger = maxHunger;

        UpdateBars();
    }

    void Talk()
    {
        // Speaks with a one-in-thirty chance per call. Urgency is 0 above 60% of max, 1 above 30%,
        // and 2 otherwise.
        int rand = UnityEngine.Random.Range(0, 30);
        if (speakControl != null && rand == 1)
            if (curHunger > maxHunger * 0.6f)
            {
                speakControl.HungerSpeak(0);
            }
            else if (curHunger > maxHunger * 0.3f)
            {
                speakControl.HungerSpeak(1);
            }
            else
            {
                speakControl.HungerSpeak(2);
            }


    }


    /// <summary>
    /// Caches a desired food item together with its added-hunger and added-health effects.
    /// </summary>
    class Consumable
    {
        public InvBaseItem item;
        public InvEffect hunger;
        public InvEffect health;
    }
}
