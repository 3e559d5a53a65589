using System;
using UnityEngine;

/// <summary>
/// Fills its sprite from startTime to finalTime on the game clock, and from finalTime on raises
/// OnComplete every frame until it is given a new time or disabled.
/// </summary>
public class UITimedFill : MonoBehaviour
{
	public UIFilledSprite fill;
	public DateTime startTime;
	public DateTime finalTime;

	public event Action OnComplete;

	void Update()
	{
		DateTime now = LDTimeManager._instance.getDateTime();
		double total = (finalTime - startTime).TotalSeconds;
		if (fill != null) fill.fillAmount = (total > 0) ? (float)((now - startTime).TotalSeconds / total) : 1f;
		if (now >= finalTime && OnComplete != null) OnComplete();
	}
}
