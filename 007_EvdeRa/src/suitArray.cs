using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The suits: wearing enableThreshold pieces of one suit adds its stats (by InvStat.GetKey).
/// </summary>
public class suitArray : MonoBehaviour
{
	public class Suit
	{
		public string suitName;
		public int enableThreshold;
		public Dictionary<byte, float> suitStats = new Dictionary<byte, float>();
	}

	public Suit[] suits = new Suit[0];
}
