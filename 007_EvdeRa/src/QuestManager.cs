using System.Collections.Generic;
using UnityEngine;

/// <summary>The player's quests by title; tells its listeners when a quest is completed.</summary>
public class QuestManager : MonoBehaviour
{
	public static QuestManager instance;

	public event System.Action<Quest> OnQuestComplete;
	public Dictionary<string, Quest> questsTitle = new Dictionary<string, Quest>();

	void Awake()
	{
		instance = this;
	}
}
