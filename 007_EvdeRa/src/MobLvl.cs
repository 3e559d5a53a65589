/*
 * One frame after start, sets a mob's level. The level comes from the mob's distance to the world
 * origin, from the player's level in Mines mode, or is the maximum in SimpleTerrian mode. It then
 * scales the mob's health, attack damage, experience gain and loot chances. It also colors the
 * name label by the level gap to the player. Calculate multiplies the existing values, so running
 * it twice compounds them.
 */
using UnityEngine;
using System.Collections;
using Syravia.Terrain.chunk;

public class MobLvl : MonoBehaviour
{
	Health health;
	BehaviourController behave;
	public int lvl = 1;
	public int minLvl = 1;
	public int maxLvl = 50;
	public float minLvlDistance = 200f;
	public float maxLvlDistance = 2000f;
	public float minStrModifier = 0.1f;
	public float maxStrModifier = 2f;
	public float minExpModifier = 1f;
	public float maxExpModifier = 4f;
	public float minSizeModifier = 0.5f;
	public float maxSizeModifier = 2f;

	float lvlStrModifier = 1f;
	float lvlExpModifier = 1f;
	float sizeModifier = 1f;
	int playerLvl = 0;
	string color = string.Empty;

	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		Calculate();
	}

	void Calculate()
	{
		// Calculate MOB level based on distance
		float dist = Vector3.Distance(gameObject.transform.position, new Vector3(0, 0, 0));

		// Distance is shorter than the min lvl distance, set it to min lvl
		if (dist < minLvlDistance)
		{
			lvl = minLvl;
		}
		else if (dist > maxLvlDistance)
		{
			lvl = maxLvl;
		}
		else
		{
			// Maps distance linearly onto the level range. Example with the defaults: distance
			// 1100 gives 900/1800*49+1 = 25.5, which truncates to 25.
			lvl = (int)((dist - minLvlDistance)/(maxLvlDistance-minLvlDistance) * (maxLvl - minLvl) + minLvl);
		}
		// Make sure distance based Level is between min and max
		if (lvl > maxLvl)
		{
			lvl = maxLvl;
		}
		if (lvl < minLvl)
		{
			lvl = minLvl;
		}
		if (TerrainLoader.GlobalPersistence.Mode == WorldMode.Mines)
		{
			playerLvl = GameObject.FindGameObjectWithTag("Player").GetComponent<Experience>().curLvl;
			// In Mines mode, the level is the player's level plus five, clamped to the range.
			lvl = playerLvl + 5;
			if (lvl > maxLvl)
			{
				lvl = maxLvl;
			}
			if (lvl < minLvl)
			{
				lvl = minLvl;
			}
		}
		else if (TerrainLoader.GlobalPersistence.Mode == WorldMode.SimpleTerrian) {
			lvl = maxLvl;
		}

		// Calculate the Strength and Exp.
		float expPow = Mathf.Pow( maxStrModifier / minStrModifier, 1/(float)maxLvl);
		float expModifier = Mathf.Pow( maxExpModifier / minExpModifier, 1/(float)maxLvl);
		lvlStrModifier = minStrModifier * Mathf.Pow(expPow, (float)lvl);
		// Experience is scaled the same way and then by 0.1, so level 50 with the defaults gives
		// 0.4.
		lvlExpModifier = minExpModifier * Mathf.Pow(expModifier, (float)lvl) * 0.1f;

		// Name color
		playerLvl = GameObject.FindGameObjectWithTag("Player").GetComponent<Experience>().curLvl;
		// The name is green when the mob is more than five levels below the player, yellow within
		// five either way, and red when more than five above.
		if (playerLvl - 5 > lvl)
		{
			color = "<color=#00FF00>";
		}
		else if (playerLvl - 5 <= lvl && playerLvl + 5 >= lvl)
		{
			color = "<color=#FFCC00>";
		}
		else if (playerLvl + 5 < lvl)
		{
			color = "<color=#FF0000>";
		}

		// Apply the calculated Strength and Exp to actual MOB
		health = gameObject.GetComponent<Health>();
		behave = gameObject.GetComponent<BehaviourController>();
		
		health.nameLabel.text = health.GetName()+ "\n" + color + "lv " + lvl + "</color>";
		health.maxHealth = health.maxHealth * lvlStrModifier;
		health.curHealth = health.maxHealth;
		health.UpdateBars();

		behave.attackDamage = behave.attackDamage * lvlStrModifier;
		// Experience gain never drops below 1.
		behave.experienceGain = Mathf.Max((int)(behave.experienceGain * lvlExpModifier), 1);

		// Calculate the scale
		float scalePow = Mathf.Pow( maxSizeModifier / minSizeModifier, 1/(float)maxLvl);
		// The size modifier grows geometrically in the same way, from 0.5 to 2.0 with the
		// defaults.
		sizeModifier = minSizeModifier * Mathf.Pow(scalePow, (float)lvl);

		// Adjust the loot table
		if (transform.name != "TreasureBox(Clone)")
		{
			// Each loot probability rises by up to 0.5 at maxLvl; level 25 of 50 adds 0.25.
			// TreasureBox clones are excluded.
			foreach (Health.LootDrop loot in health.loot) {
				loot.probability += (0.5f * (float)lvl / (float)maxLvl);
			}
		}
	}

}
