/// <summary>A quest of the quest list; a daily quest can be done again each day.</summary>
public class Quest
{
	public bool isDaily;
	public int timesCompleted;
}
