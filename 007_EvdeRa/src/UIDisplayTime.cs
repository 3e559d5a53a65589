using UnityEngine;

/// <summary>
/// Shows on its label the time left until finalTime (h:mm:ss).
/// </summary>
public class UIDisplayTime : MonoBehaviour
{
	public System.DateTime finalTime;
	/// <summary>Whether the time shown runs at double speed (a buff).</summary>
	public bool speedUp;

	void Update()
	{
		System.TimeSpan left = finalTime - LDUtil.GetCurrentTime();
		if (left < System.TimeSpan.Zero) left = System.TimeSpan.Zero;
		GetComponent<UILabel>().text = (int)left.TotalHours + left.ToString(@"\:mm\:ss");
	}
}
