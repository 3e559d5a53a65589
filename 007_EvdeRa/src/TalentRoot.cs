/*
 * Links the attribute list to the talent trees. On Start it loads saved state, refreshes the
 * attributes and then activates each tree, so talent modifiers apply after the refresh. Save
 * mirrors Load, and ActivateTree activates the trees without a refresh.
 */
using UnityEngine;

public class TalentRoot : MonoBehaviour
{
	public CharacterAttributeList attributes;
	public TalentTree[] trees;
	public InvEquipment equipment;

	void Start ()
	{
		Load();
		Refresh();
	}

	public void Load()
	{
		attributes.Load();
		foreach (TalentTree tree in trees)
		{
			tree.Load();
		}
	}

	public void Save()
	{
		attributes.Save();
		foreach (TalentTree tree in trees)
		{
			tree.Save();
		}
	}

	public void Refresh ()
	{
		attributes.Refresh();
		foreach (TalentTree tree in trees)
		{
			tree.Activate();
		}
	}

	public void ActivateTree ()
	{
		foreach (TalentTree tree in trees)
		{
			tree.Activate ();
		}
	}
}
