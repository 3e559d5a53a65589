using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floating damage and heal labels, one prefab per LabelType; a label that hid itself is shown
/// again rather than a new one made.
/// </summary>
public class LabelObjPool : MonoBehaviour
{
	public enum LabelType { Normal, PlayerHeal, PlayerHit }

	public GameObject[] prefabs;

	static LabelObjPool mInstance;
	readonly List<GameObject>[] pool = { new List<GameObject>(), new List<GameObject>(), new List<GameObject>() };

	public static LabelObjPool GetLabelObjPool { get { return mInstance; } }

	void Awake()
	{
		mInstance = this;
	}

	public GameObject CreateLabelFromPool(LabelType type)
	{
		List<GameObject> labels = pool[(int)type];
		foreach (GameObject label in labels)
			if (label != null && !label.activeSelf)
			{
				label.SetActive(true);
				return label;
			}
		GameObject created = (GameObject)Instantiate(prefabs[(int)type]);
		labels.Add(created);
		return created;
	}
}
