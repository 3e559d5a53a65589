/// <summary>A recipe that a quest of this npc unlocks.</summary>
public class RecipeLockedQuest : RecipeLocked
{
	public string npc;

	public RecipeLockedQuest(string npc) { this.npc = npc; }
}
