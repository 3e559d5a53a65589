using UnityEngine;

/// <summary>
/// A tool held in the first-person view (under the camera's "HandTools" rig); EnableChangeView
/// puts it back at the pose it had at start when the view returns to first person.
/// </summary>
public class HandTools : MonoBehaviour
{
	Vector3 restPosition;
	Quaternion restRotation;

	void Awake()
	{
		restPosition = transform.localPosition;
		restRotation = transform.localRotation;
	}

	public void EnableChangeView()
	{
		transform.localPosition = restPosition;
		transform.localRotation = restRotation;
	}

	/// <summary>Stops the tool's sway (the third-person view): it stays at its rest pose.</summary>
	public void StopSprings()
	{
		EnableChangeView();
	}
}
