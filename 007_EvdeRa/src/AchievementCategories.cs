/*
 * Builds the category list of the achievements screen and keeps it in step with the manager's
 * content table. Awake clones one radio button per category except Hide, routes each radio event
 * to OnRadio and links the buttons into a wrapping up/down keyboard ring. OnRadio has the manager
 * rebuild the contents for the chosen category and resets the scroll bar a frame later, while
 * RedAttention tints categories that hold unclaimed, completed achievements.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AchievementCategories : MonoBehaviour {

	public AchievementManager manager;
	public UIDraggablePanel dragPanel;
	/// <summary>
	/// Object the cursor returns to when the panel is re-enabled: the first category after Awake,
	/// then the cursor selection at each radio change.
	/// </summary>
	GameObject first;
	string lastRadio;
	public int padding = 30;

	void Awake () {
		Helper.DestroyChildren(gameObject, false);
		// Vertical offset of the next button; with padding 30 the buttons sit at y = -100, -130,
		// -160 and so on.
		int k = 100;
		List<UIAutoButtonKey> buttons = new List<UIAutoButtonKey>();
		ICollection<Achievement.Category> categories = manager.Categories();
		foreach (Achievement.Category category in categories) {
			if (category == Achievement.Category.Hide) continue;
			GameObject clone = Instantiate(manager.categoryPrefab) as GameObject;
			clone.transform.parent = transform;
			clone.transform.localPosition = new Vector3(0, -k, 0);
			clone.transform.localScale = Vector3.one;
			clone.transform.localRotation = Quaternion.identity;
			k += padding;
			UILabel lbl = clone.GetComponentInChildren<UILabel>();
			lbl.text = category.ToString();
			UIRadioEvent evt = clone.GetComponentInChildren<UIRadioEvent>();
			evt.eventReceiver = gameObject;
			evt.functionName = "OnRadio";
			evt.value = category.ToString();
			UICheckbox radio = clone.GetComponentInChildren<UICheckbox>();
			radio.radioButtonRoot = transform;
			UIAutoButtonKey button = clone.GetComponent<UIAutoButtonKey>();
			if (button != null)
				buttons.Add(button);
		}
		first = transform.GetChild(0).gameObject;
		first.GetComponentInChildren<UICheckbox>().startsChecked = true;
		first.GetComponent<UIAutoButtonKey>().defaultSelected = true;
		lastRadio = categories.First().ToString();

		// Links the buttons into a ring in which each goes up to the previous and down to the
		// next, the first wraps up to the last and the last wraps down to the first; a single
		// button points to itself both ways.
		for (int i = 0; i < buttons.Count; i++) {
			UIAutoButtonKey button = buttons[i];
			if (i > 0) {
				UIAutoButtonKey prev = buttons[i-1];
				UIAutoButtonKey next = i < buttons.Count-1 ? buttons[i+1] : buttons[0];
				button.upTarget = prev;
				button.downTarget = next;
			}
			else {
				UIAutoButtonKey next = buttons.Count>1 ? buttons[i+1] : button;
				UIAutoButtonKey last = buttons[buttons.Count-1];
				button.upTarget = last;
				button.downTarget = next;
			}
		}
		RedAttention();
	}

	void OnEnable () {
		if (first != null) {
			UIAutoButtonKey.currentDefault = first.GetComponent<UIAutoButtonKey>();
			UICustomCursor.SetPosition(first);
		}
		RedAttention();
		OnRadio(lastRadio);
	}

	void OnRadio (string value) {
		first = UICustomCursor.selection;
		lastRadio = value;
		Achievement.Category category = Helper.ParseEnum<Achievement.Category>(lastRadio);
		manager.LoadCategory(category);
		manager.contents.gameObject.SetActive(false);
		// Contents stay hidden until the end of the frame; then the coroutine repositions the
		// table and sets the scroll bar back to the top.
		StartCoroutine(_ResetScrollbar());
	}

	IEnumerator _ResetScrollbar () {
		yield return new WaitForEndOfFrame();
		manager.contents.gameObject.SetActive(true);
		manager.contents.Reposition();
		dragPanel.verticalScrollBar.scrollValue = 0.0F;
		dragPanel.verticalScrollBar.ForceUpdate();
		dragPanel.UpdateScrollbars(true);
	}

	public void RedAttention () {
		foreach (Transform button in transform) {
			string value = button.GetComponent<UIRadioEvent>().value;
			Achievement.Category category = Helper.ParseEnum<Achievement.Category>(value);
			List<Achievement> list = AchievementManager.achievements[category];
			foreach (Achievement achieve in list) {
				// The first completed, unclaimed achievement turns the label red and stops the
				// scan; until then each entry resets it to white, and a category with no
				// achievements leaves it unchanged.
				if (achieve.Verify() && !achieve.rewardClaimed) {
					button.GetComponent<UIButtonColor>().enabled = false;
					button.Find("UILabel").GetComponent<UILabel>().color = Color.red;
					break;
				}
				else {
					button.Find("UILabel").GetComponent<UILabel>().color = Color.white;
					button.GetComponent<UIButtonColor>().enabled = true;
				}
			}
		}
	}
}
