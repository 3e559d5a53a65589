using UnityEngine;

/// <summary>
/// Shakes the GUI it sits on while shake is set (a hit); back in place when disabled.
/// </summary>
public class GUIShaking : MonoBehaviour
{
	public bool shake;
	public float amount = 0.01f;
	Vector3 rest;
	bool shaking;

	void Update()
	{
		if (!shake)
			return;
		if (!shaking)
			rest = transform.localPosition;
		shaking = true;
		transform.localPosition = rest + Random.insideUnitSphere * amount;
	}

	void OnDisable()
	{
		if (shaking)
			transform.localPosition = rest;
		shaking = false;
	}
}
