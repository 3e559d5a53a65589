using UnityEngine;

/// <summary>A HUD icon that fills as a held action (digging, using) progresses.</summary>
public class Cooldown : MonoBehaviour
{
	public UIFilledSprite fill;
	public UISprite icon;

	public void UpdatableIndicator(float percentage, string iconName)
	{
		fill.fillAmount = percentage;
		icon.spriteName = iconName;
	}
}
