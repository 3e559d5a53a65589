/*
 * Applies Load, Save or Activate to each root tier in array order, and each tier carries on along
 * its own nextTalent chain.
 */
using UnityEngine;

public class TalentTree : MonoBehaviour
{
	public TalentTier[] talents;

	public void Load ()
	{
		foreach (TalentTier tal in talents)
		{
			tal.Load();
		}
	}

	public void Save()
	{
		foreach (TalentTier tal in talents)
		{
			tal.Save();
		}
	}

	public void Activate()
	{
		foreach (TalentTier tal in talents)
		{
			tal.Activate();
		}
	}
}
