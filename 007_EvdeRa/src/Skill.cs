using UnityEngine;

/// <summary>
/// Class for handle skill
/// this class is handle the level progression of a skill
/// 
/// </summary>
public class Skill : MonoBehaviour
{

    public delegate void LevelChangeDelegate(int Level);

    //level system
    private int _level;
    /// <summary>
    /// Only LevelUp respects this cap; assigning Level directly is not clamped.
    /// </summary>
    public int MaxLevel = 10;

    //value system
    public float BaseValue = 1.0f;
    public float LinearGrowth = 0.0f;
    public float ExpGrowth = 1.0f;

    //for old save data system
    public string Legacy1Name;
    public float Legacy1BaseValue = 1.0f;
    public float Legacy1Increment = 0.1f;

    public string Legacy2Name;
    public float Legacy2BaseValue = 1.0f;
    public float Legacy2Increment = 0.1f;

    public event LevelChangeDelegate OnLevelChange;

    /// <summary>
    /// The increment level system
    /// </summary>
    public int Level
    {
        get
        {
            return _level;
        }
        set
        {
            // Assigning the same level does nothing. Any change is saved at once and then
            // announced.
            if (_level != value)
            {
                _level = value;
                CharPrefs.Current().SetInt(gameObject.name, _level);

                if (OnLevelChange != null)
                {
                    OnLevelChange(_level);
                }

            }
        }
    }

    public float MaxValue
    {
        get
        {
            // Value at MaxLevel. With base 1, ExpGrowth 1.1, LinearGrowth 0.5 and MaxLevel 10, it
            // is 1·1.1^10 + 5, about 7.59.
            return BaseValue * Mathf.Pow(ExpGrowth, MaxLevel) + LinearGrowth * MaxLevel;
        }
    }

    /// <summary>
    /// The value of this skill
    /// Calculated as BaseValue times ExpGrowth to the power of Level, plus LinearGrowth times Level
    /// </summary>
    public float Value
    {
        get
        {
            return BaseValue * Mathf.Pow(ExpGrowth, _level) + LinearGrowth * _level;
        }
    }

    /// <summary>
    /// Increase Level by one, within 0 and MaxLevel
    /// </summary>
    public void LevelUp()
    {
        if (_level < MaxLevel)
        {
            Level += 1;
        }
    }

    void Start ()
    {
        // Writes the field directly so loading neither saves nor raises the event through the
        // setter. Listeners get a single event below.
        _level = CharPrefs.Current().GetInt(gameObject.name, 0);
        // A legacy key overrides the saved level; it is converted and resaved once.
        if (LoadLegacy())
        {
            Save();
        }

        if (OnLevelChange != null)
        {
            OnLevelChange(_level);
        }
    }
    public void Save()
    {
        CharPrefs.Current().SetInt(gameObject.name, _level);
    }
    /// <summary>
    /// Loads the legacy data.
    /// </summary>
    /// <returns><c>true</c>, if legacy was loaded, <c>false</c> otherwise.</returns>
    private bool LoadLegacy()
    {
        // Legacy1 is checked first. If both keys exist, only Legacy1 is converted and the Legacy2
        // key is kept.
        if (Legacy1Name != null && CharPrefs.Current().HasKey(Legacy1Name))
        {
            float legacyValue = CharPrefs.Current().GetFloat(Legacy1Name) - Legacy1BaseValue;
            CharPrefs.Current().DeleteKey(Legacy1Name);
            // The legacy key stored the value, not the level. Value 1.5 with base 1 and increment
            // 0.1 gives level 5. The result is not clamped to MaxLevel.
            _level = Mathf.RoundToInt(legacyValue / Legacy1Increment);
            return true;
        }
        if (Legacy2Name != null && CharPrefs.Current().HasKey(Legacy2Name))
        {
            float legacyValue = CharPrefs.Current().GetFloat(Legacy2Name) - Legacy2BaseValue;
            CharPrefs.Current().DeleteKey(Legacy2Name);
            _level = Mathf.RoundToInt(legacyValue / Legacy2Increment);
            return true;
        }
        return false;
    }
}
