using UnityEngine;

/// <summary>
/// One stat of a character. maxValue is baseMaxValue times multiple plus what modifiers and
/// equipment add; Refresh drops those additions, and the owners apply them again.
/// baseMaxValue is saved in the character's prefs under "Base " + the object's name.
/// </summary>
public class CharacterAttribute : MonoBehaviour
{
	[SerializeField]
	protected float _maxValue;
	[SerializeField]
	int _baseMaxValue;
	int _multiple = 1;

	public event System.Action OnMaxValueChanged;

	public float maxValue {
		get {
			return _maxValue;
		}
		set {
			_maxValue = value;
			if (OnMaxValueChanged != null)
				OnMaxValueChanged ();
		}
	}

	/// <summary>
	/// A change moves maxValue by the difference times multiple, keeping the additions.
	/// </summary>
	public int baseMaxValue {
		get {
			return _baseMaxValue;
		}
		set {
			int delta = value - _baseMaxValue;
			_baseMaxValue = value;
			maxValue += delta * _multiple;
		}
	}

	/// <summary>
	/// 2 while a strength buff doubles the stat, else 1. A change moves maxValue by the base share.
	/// </summary>
	public int multiple {
		get {
			return _multiple;
		}
		set {
			int delta = value - _multiple;
			_multiple = value;
			maxValue += delta * _baseMaxValue;
			OnMultipleChanged ();
		}
	}

	protected virtual void OnMultipleChanged() { }

	public virtual void Refresh()
	{
		maxValue = _baseMaxValue * _multiple;
	}

	public virtual void Load()
	{
		_baseMaxValue = CharPrefs.Current().GetInt("Base " + gameObject.name, _baseMaxValue);
	}

	public virtual void Save()
	{
		CharPrefs.Current().SetInt("Base " + gameObject.name, _baseMaxValue);
	}
}
