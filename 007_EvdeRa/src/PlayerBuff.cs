using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's timed buffs (ids are InvEffect identifiers less BUFF_TYPES: 1 double speed of
/// timed crafting, 2 double experience, 3 double luck, 4 double strength), on the game clock.
/// </summary>
public class PlayerBuff : MonoBehaviour
{
	public static PlayerBuff Instance;

	readonly Dictionary<byte, DateTime> starts = new Dictionary<byte, DateTime>();
	readonly Dictionary<byte, DateTime> ends = new Dictionary<byte, DateTime>();

	void Awake()
	{
		Instance = this;
	}

	static DateTime Now { get { return LDTimeManager._instance.getDateTime(); } }

	/// <summary>A buff still running lasts duration seconds longer; else it starts now.</summary>
	public void AddBuff(byte buffId, float duration)
	{
		if (!Have(buffId)) starts[buffId] = ends[buffId] = Now;
		ends[buffId] = ends[buffId].AddSeconds(duration);
	}

	bool Have(byte buffId)
	{
		return ends.ContainsKey(buffId) && ends[buffId] > Now;
	}

	public bool HaveDBLExpBuff() { return Have(2); }

	public bool HaveDBLLuckBuff() { return Have(3); }

	/// <summary>
	/// Seconds of double speed after from, and (out) the seconds from from until it begins.
	/// </summary>
	public double GetDBLTimeBuffLeftSeconds(DateTime from, out double buffDurationLeft)
	{
		buffDurationLeft = 0;
		if (!ends.ContainsKey(1) || ends[1] <= from) return 0;
		if (starts[1] > from) buffDurationLeft = (starts[1] - from).TotalSeconds;
		return (ends[1] - (starts[1] > from ? starts[1] : from)).TotalSeconds;
	}
}
