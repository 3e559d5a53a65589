using System.Collections.Generic;
using UnityEngine;

/// <summary>The player's quests by title; tells its listeners when a quest is completed.</summary>
public class QuestManager : MonoBehaviour
{
	public static QuestManager instance;

	public event System.Action<Quest> OnQuestComplete;
	public Dictionary<string, Quest> questsTitle = new Dictionary<string, Quest>();

	/// <summary>The quest under way (Quest.curQuest).</summary>
	public Quest currentQuest { get { return Quest.curQuest; } }

	void Awake()
	{
		instance = this;
	}

	/// <summary>Reads back each quest's step and times completed, as Save kept them in the character's prefs.</summary>
	void Start()
	{
		foreach (Quest quest in questsTitle.Values)
		{
			quest.timesCompleted = CharPrefs.Current().GetInt("Quest " + quest.title, quest.timesCompleted);
			quest.StepID = CharPrefs.Current().GetString("Quest Step " + quest.title, quest.StepID);
		}
	}

	public void Complete(Quest quest)
	{
		if (OnQuestComplete != null)
			OnQuestComplete(quest);
	}

	public void Save()
	{
		foreach (Quest quest in questsTitle.Values)
		{
			CharPrefs.Current().SetInt("Quest " + quest.title, quest.timesCompleted);
			CharPrefs.Current().SetString("Quest Step " + quest.title, quest.StepID);
		}
	}
}
