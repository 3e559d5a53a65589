/*
 * When enabled, writes the target's position to one decimal into labels, with world y and z
 * swapped.
 */
using UnityEngine;

public class Coord : MonoBehaviour {

	public Transform target;
	public UILabel x;
	public UILabel y;
	public UILabel z;

	void OnEnable () {
		x.text = target.position.x.ToString("F1");
		y.text = target.position.z.ToString("F1");
		z.text = target.position.y.ToString("F1");
	}
}
