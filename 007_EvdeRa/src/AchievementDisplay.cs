/*
 * Shows one achievement entry. The achieve setter fills title and description and must run before
 * Start, which lists the rewards or marks the entry complete and then draws the progress bar.
 * Complete hides the reward list and has the Categories panel refresh its red highlights.
 */
using UnityEngine;

public class AchievementDisplay : MonoBehaviour {

	public UILabel title;
	public UILabel desc;
	public UILabel rewardLabel;
	public UITable rewardTable;
	public UIFilledSprite bar;
	public UILabel count;
	Achievement _achieve = null;
	public UIAutoButtonKey rewardButton;

	public Achievement achieve {
		get { return _achieve; }
		set {
			_achieve = value;
			title.text = _achieve.GetTitle();
			desc.text = _achieve.GetDesc();
		}
	}

	void Start () {
		if (!_achieve.rewardClaimed) {
			rewardLabel.text = T.UI("You will receive:");
			_achieve.CreateRewards(rewardTable.transform);
			rewardTable.Reposition();
		}
		else {
			Complete();
		}
		_achieve.SetBar(bar, count);
		Destroy(GetComponent<UIPanel>());
	}

	void ClaimReward () {
		if (_achieve.ActivateRewards()) {
			Complete();
		}
	}

	void Complete () {
		rewardTable.gameObject.SetActive(false);
		rewardLabel.text = T.UI("Complete");
		transform.Find("Title").GetComponent<UILabel>().color = Color.green;
		transform.Find("ClaimButton/Text").GetComponent<UILabel>().color = Color.white;
		// Walks four parents up to reach the object that holds the Categories child.
		transform.parent.parent.parent.parent.Find("Categories").GetComponent<AchievementCategories>().RedAttention();
	}
}
