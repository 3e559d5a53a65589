using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A creature's speech bubble: chasing, collecting loot, killing, fleeing and hunger each say one of
/// their lines for showTime seconds, only while the creature is on screen.
/// </summary>
public class SpeakBubbleControl : MonoBehaviour
{
	public MeshWillRender meshWillRender;
	public GameObject bubble;
	public Text label;
	public string[] attackWords = new string[0];
	public string[] collectLootWords = new string[0];
	public string[] killWords = new string[0];
	public string[] scaryWords = new string[0];
	// Indexed by the level Hunger passes: 0 well fed, 1 hungry, 2 starving.
	public string[] hungerWords = new string[0];
	public float showTime = 3f;
	private float hideTime;

	public void AttackSpeak() { Speak(attackWords); }
	public void CollectLootSpeak() { Speak(collectLootWords); }
	public void KillSpeak() { Speak(killWords); }
	public void ScarySpeak() { Speak(scaryWords); }
	public void HungerSpeak(int level) { if (level < hungerWords.Length) Say(hungerWords[level]); }

	void Speak(string[] words)
	{
		if (words.Length > 0) Say(words[Random.Range(0, words.Length)]);
	}

	void Say(string words)
	{
		// A line still showing is not cut short.
		if (bubble.activeSelf || (meshWillRender != null && !meshWillRender.nowIsRender)) return;
		label.text = words;
		bubble.SetActive(true);
		hideTime = Time.time + showTime;
	}

	void Update()
	{
		if (bubble.activeSelf && Time.time >= hideTime) bubble.SetActive(false);
	}
}
