using UnityEngine;

/// <summary>
/// The pet of this name reaches the level; its level is the one PetExperience keeps in the
/// character's prefs under the pet object's name, a copy of the prefab ("name(Clone) Current Level",
/// counted from zero).
/// </summary>
public class AchievePet : AchieveOption {
    string name;
    int level;

    public AchievePet(AchieveXml.Pet petXml, Achievement achieve) : base(achieve) {
        name = petXml.name;
        level = petXml.level;
    }

    int PetLevel() {
        return CharPrefs.Current().GetInt(name + "(Clone) Current Level", 0) + 1;
    }

    public override string GetDesc() {
        return T.Achievements("Raise the {0} to level {1}.", new object[] { T.Mobs(name), level.ToString() });
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        int shown = Mathf.Min(level, PetLevel());
        bar.fillAmount = (float)shown / (float)level;
        count.text = shown + "/" + level;
    }

    public override bool Verify() {
        return PetLevel() >= level;
    }
}
