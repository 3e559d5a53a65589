/*
 * Keeps this object active only while the stat is below its maximum, checking again on every value
 * change.
 */
using UnityEngine;

public class IfNotFull : MonoBehaviour
{
	public CharacterAttributeScaled stat;

	void Start()
	{
		stat.OnValueChanged += OnChanged;
	}

	void OnDestroy()
	{
		stat.OnValueChanged -= OnChanged;
	}

	void OnChanged(float adj)
	{
		gameObject.SetActive(stat.value < stat.maxValue);
	}
}
