using UnityEngine;

/// <summary>Screen effects of the first-person camera; the third-person view switches it off.</summary>
public class CameraEffect : MonoBehaviour
{
	/// <summary>Called at each step of the walk (the camera moved stepLength over the ground).</summary>
	public System.Action BobStepCallback;
	public float stepLength = 1.5f;
	Vector3 lastStep;

	/// <summary>Seconds of earthquake left.</summary>
	public float m_EarthQuakeTime;
	float quakeX, quakeY;
	Vector3 rest;

	public bool isEarthQuakeActive { get { return m_EarthQuakeTime > 0f; } }

	/// <summary>Shakes the camera up to x sideways and y up and down for the given seconds.</summary>
	public void DoEarthQuake(float x, float y, float seconds)
	{
		if (!isEarthQuakeActive)
			rest = transform.localPosition;
		quakeX = x;
		quakeY = y;
		m_EarthQuakeTime = seconds;
	}

	void Start()
	{
		lastStep = transform.position;
	}

	void Update()
	{
		Vector3 moved = transform.position - lastStep;
		moved.y = 0f;
		if (moved.magnitude >= stepLength)
		{
			lastStep = transform.position;
			if (BobStepCallback != null)
				BobStepCallback();
		}
		if (isEarthQuakeActive)
		{
			m_EarthQuakeTime -= Time.deltaTime;
			transform.localPosition = isEarthQuakeActive ? rest + new Vector3(Random.Range(-quakeX, quakeX), Random.Range(-quakeY, quakeY), 0f) : rest;
		}
	}
}
