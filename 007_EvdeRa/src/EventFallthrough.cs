using UnityEngine;

/// <summary>The held tool's digger and placer, which get the touches no UI took.</summary>
public class EventFallthrough : MonoBehaviour
{
	public Digger digger;
	public Placer placer;
}
