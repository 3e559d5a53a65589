/// <summary>
/// An online achievements service: loads what it has recorded, records unlocks and saves them.
/// </summary>
public interface IAchievementHandler
{
	event System.Action OnLoadSuccessful;
	event System.Action OnLoadFailed;

	bool Init();
	bool Load();
	bool Save();
	bool UnlockAchievement(Achievement achievement);
	bool IsAchievementUnlocked(Achievement achievement);
}
