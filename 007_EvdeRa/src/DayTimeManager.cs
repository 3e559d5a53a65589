using UnityEngine;

/// <summary>
/// The world's clock. time counts days (the whole part is days passed, the fraction the hour:
/// 0 midnight, 0.5 noon); dayStart is where this session started (saved as "time.dat").
/// </summary>
public class DayTimeManager : MonoBehaviour
{
	public float dayLength = 1200f; // seconds per day
	public float dayStart;
	public Transform player;
	public Color daySun = Color.white;
	public Color nightSun = new Color(0.1f, 0.1f, 0.2f, 1f);
	float elapsed;

	public float time {
		get { return dayStart + elapsed / dayLength; }
	}

	public int daysPassed {
		get { return (int)time; }
	}

	/// <summary>
	/// The sun's light now: night at midnight, day at noon.
	/// </summary>
	public Color realSun {
		get {
			float dayFraction = time - Mathf.Floor(time);
			return Color.Lerp(nightSun, daySun, 0.5f - 0.5f * Mathf.Cos(dayFraction * 2f * Mathf.PI));
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
	}

	/// <summary>
	/// Sleeps until the next time the day reaches wakeAt (a fraction of a day).
	/// </summary>
	public void Sleep(float wakeAt)
	{
		float now = time;
		float wake = Mathf.Floor(now) + wakeAt;
		if (wake <= now)
			wake += 1f;
		dayStart += wake - now;
	}

	public float PlayerAltitude()
	{
		if (player == null)
			player = GameObject.FindGameObjectWithTag("Player").transform;
		return player.position.y;
	}
}
