using UnityEngine;

/// <summary>The held hoe; percentage is the progress of its stroke, 0 to 1, which the hand animation follows.</summary>
public class Hoe : MonoBehaviour
{
	public float percentage;
}
