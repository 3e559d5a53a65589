/*
 * Holds inspector-assigned colliders and GameObjects, and its Start does nothing.
 */
using UnityEngine;


public class IOSDisappear : MonoBehaviour {

	public Collider[] colliders;
	public GameObject[] gos;

	void Start () {

	}
}
