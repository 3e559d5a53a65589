/// <summary>A quest of the player's; curQuest is the one under way, StepID its current step.</summary>
public class Quest
{
	public static Quest curQuest;

	public string title;
	public string StepID;
}
