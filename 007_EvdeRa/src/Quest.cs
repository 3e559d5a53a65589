using System.Collections.Generic;

/// <summary>
/// A quest of the quest list; a daily quest can be done again each day. curQuest is the one under
/// way, StepID its current step.
/// </summary>
public class Quest
{
	public static Quest curQuest;

	/// <summary>The tutorial's hint hands 1, 2, 3: whether each still points an item to its craft slot.</summary>
	public static bool getObj, getObj2, getObj3;
	/// <summary>Set when the tutorial's hands over the work table are to be hidden.</summary>
	public static bool HideGongzuotaiHand;

	public bool isDaily;
	public int timesCompleted;
	public string title;
	public string StepID;
	/// <summary>The items the current step asks for ("nothing": none).</summary>
	public string questItem1 = "nothing", questItem2 = "nothing", questItem3 = "nothing";
	/// <summary>The step ids in order; StepID is one of them.</summary>
	public List<string> steps = new List<string>();

	/// <summary>Goes on to the next step; after the last one the quest is completed.</summary>
	public void AdvanceNext()
	{
		int next = steps.IndexOf(StepID) + 1;
		if (next < steps.Count)
		{
			StepID = steps[next];
			return;
		}
		timesCompleted++;
		if (curQuest == this) curQuest = null;
		QuestManager.instance.Complete(this);
	}

	/// <summary>Tutorial hint: hand 1 points down to the crafted output.</summary>
	public void dragDown()
	{
		Inventory.Instance.Hand_QuickSlots.SetActive(true);
	}

	/// <summary>Tutorial hint: hand 1 points the item to craft slot n.</summary>
	public void dragFromTo(string item, int slot)
	{
		getObj = true;
		Inventory.Instance.Hand_QuickSlots.SetActive(true);
	}

	/// <summary>Tutorial hint: hand 2 points the item to craft slot n.</summary>
	public void dragFromTo2(string item, int slot)
	{
		getObj2 = true;
		Inventory.Instance.Hand_QuickSlots2.SetActive(true);
	}

	/// <summary>Tutorial hint: hand 3 points the item to craft slot n.</summary>
	public void dragFromTo3(string item, int slot)
	{
		getObj3 = true;
		Inventory.Instance.Hand_QuickSlots3.SetActive(true);
	}
}
