/*
 * Adds a current value, clamped to 0..maxValue, to a CharacterAttribute and raises OnValueChanged
 * with the requested delta on each set. When multiple changes, the current value moves by
 * baseMaxValue. The current value is saved under the object name, except in Creative mode.
 */
using UnityEngine;

public class CharacterAttributeScaled : CharacterAttribute
{
	[SerializeField]
	protected float _value; 

	public bool invincible = false;

	public event System.Action<float> OnValueChanged; // Delta received

	public float value {
		get {
			return _value;
		}
		set {

			float delta = value - _value; 
			// Delta is taken before the clamp: at value 90 and max 100, setting 120 stores 100 but
			// reports +30. While invincible, any set fills the value to maxValue.
			_value = Mathf.Clamp (invincible ? maxValue : value, 0, maxValue);


			if (OnValueChanged != null)
				OnValueChanged (delta);
		}
	}

	protected override void OnMultipleChanged() {
		base.OnMultipleChanged ();
		if(multiple == 1){
			// Example with baseMaxValue 100: back to multiple 1, 150 becomes 50 and 80 becomes 40;
			// to multiple 2, 80 becomes 180 before the clamp.
			if (value > baseMaxValue) {
				value -= (float)baseMaxValue;
			} else {
				value /= 2;
			}
		}else if (multiple == 2){
			value += (float)baseMaxValue;
		}
	}

	public void Recover ()
	{
		_value = _maxValue;
	}

	public override void Load()
	{
		if (TerrainLoader.Mode != Syravia.Terrain.chunk.WorldMode.Creative)
		{
			_value = CharPrefs.Current().GetFloat("Current " + gameObject.name, _value);
			base.Load();
		}
	}

	public override void Save()
	{
		if (TerrainLoader.Mode != Syravia.Terrain.chunk.WorldMode.Creative)
		{
			CharPrefs.Current().SetFloat("Current " + gameObject.name, _value);
			base.Save();
		}
	}
}
