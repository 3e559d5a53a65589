using UnityEngine;
using Xunit;

public class BodiesTests : GameTest
{
    static T Modifier<T>(CharacterAttribute attribute, float value) where T : CharacterAttributeModifier
    {
        var mod = attribute.gameObject.AddComponent<T>();
        mod.attribute = attribute;
        mod.value = value;
        return mod;
    }

    [Fact]
    public void ModifiersRaiseAnAttributeRegenerateItAndRemovedRestoreIt()
    {
        var health = new GameObject("Health").AddComponent<CharacterAttributeScaled>();
        health.baseMaxValue = 100;
        health.Refresh();
        health.value = 100;
        var flat = Modifier<ModifyAttributeAdd>(health, 20);
        var percent = Modifier<ModifyAttributePercent>(health, 0.5f);
        flat.Activate();
        percent.Activate();
        health.multiple = 2;
        Assert.Equal(270f, health.maxValue);
        Assert.Equal(200f, health.value);

        health.multiple = 1;
        flat.Deactivate();
        percent.Deactivate();
        Assert.Equal(100f, health.maxValue);
        Assert.Equal(100f, health.value);

        health.value = 50;
        var regen = Modifier<ModifyAttributeRegen>(health, 2);
        regen.Activate();
        Host.Run(6, 0.25f);
        Assert.Equal(52f, health.value);

        health.Save();
        var loaded = new GameObject("Health").AddComponent<CharacterAttributeScaled>();
        loaded.Load();
        Assert.Equal(52f, loaded.value);
    }

    [Fact]
    public void TalentTiersApplyTheirSavedLevelAndSaveIt_ASkillMigratesItsLegacyKey()
    {
        CharPrefs.Current().SetInt("Vitality", 2);
        CharPrefs.Current().SetInt("Vigour", 1);
        var health = new GameObject("Health").AddComponent<CharacterAttributeScaled>();
        health.baseMaxValue = 100;
        health.Refresh();
        var vitality = new GameObject("Vitality").AddComponent<TalentTier>();
        vitality.modifiers = new CharacterAttributeModifierBase[] { Modifier<ModifyAttributeAdd>(health, 10), Modifier<ModifyAttributeAdd>(health, 25) };
        var vigour = new GameObject("Vigour").AddComponent<TalentTier>();
        var heal = health.gameObject.AddComponent<ModifyAttributeScaledAdd>();
        heal.attribute = health;
        heal.value = 30;
        vigour.modifiers = new CharacterAttributeModifierBase[] { heal };
        vitality.nextTalent = vigour;
        vitality.nextLevel = 2;
        var tree = new GameObject("Tree").AddComponent<TalentTree>();
        tree.talents = new[] { vitality };

        tree.Load();
        tree.Activate();
        Assert.Equal(125f, health.maxValue);
        Assert.Equal(30f, health.value);
        vitality.level = 9;
        Assert.Equal(2, vitality.level);
        vitality.level = 1;
        tree.Save();
        Assert.Equal(1, CharPrefs.Current().GetInt("Vitality"));

        CharPrefs.Current().SetFloat("Mining Speed", 1.5f);
        var skill = new GameObject("Mining").AddComponent<Skill>();
        skill.Legacy1Name = "Mining Speed";
        skill.ExpGrowth = 1.1f;
        skill.LinearGrowth = 0.5f;
        Host.Step(0.05f);
        Assert.Equal(5, skill.Level);
        Assert.Equal(5, CharPrefs.Current().GetInt("Mining"));
        Assert.False(CharPrefs.Current().HasKey("Mining Speed"));
        Assert.Equal(Mathf.Pow(1.1f, 5) + 2.5f, skill.Value, 3);
    }
}
