/*
 * Keeps a label showing a skill's level by listening to the skill's change event while enabled.
 */
using UnityEngine;

public class LevelDisplay : MonoBehaviour
{
    public Skill skill;
    public UILabel label;

    private void OnEnable()
    {
        label = label ?? GetComponent<UILabel>();
        skill.OnLevelChange += OnLevelChange;
        OnLevelChange(skill.Level);
    }

    public void OnDisable()
    {
        skill.OnLevelChange -= OnLevelChange;
    }

    public void OnLevelChange(int Level)
    {
        // The level is shown one-based, so a skill level of 0 displays as "Level 1".
        Level++;
        label.text = "Level " + Level;
    }
}
