/// <summary>
/// A one-shot goal to find a single biome, whose enum value is parsed from its XML name. A 0/1 flag
/// stored under a key built from the title and biome drives progress. Start loads the flag and
/// subscribes while it is 0. A matching biome writes 1, saves, unsubscribes and calls Activate.
/// </summary>
public class AchieveFindBiome : AchieveOption {
    Syravia.Terrain.Biome biome;
    int complete;
    public AchieveFindBiome(AchieveXml.FindBiome xml, Achievement achieve) : base(achieve) {
        if (!string.IsNullOrEmpty(xml.biome))
        {
            // Enum.Parse throws if the name matches no Biome member; if the name is empty, biome
            // keeps the enum's default value.
            biome = (Syravia.Terrain.Biome)System.Enum.Parse(typeof(Syravia.Terrain.Biome), xml.biome);
        }
    }
    
    public override void SetBar(UIFilledSprite bar, UILabel count) {
        AchievementManager manager = AchievementManager.instance;
        // The denominator is fixed at 1, so the bar is either empty or full.
        bar.fillAmount = (float)complete / (float)1;
        count.text = complete + "/" + 1;
    }

    public override string GetDesc() {
        return T.UI("Find:"+biome.ToString());
    }

    public override void Start() {
        complete = CharPrefs.Current().GetInt(CharKey(), 0);
        TouchControl.OnFindComplete -= OnFindComplete;
        if (complete == 0)
            TouchControl.OnFindComplete += OnFindComplete;
    }

    void OnFindComplete(Syravia.Terrain.Biome _biome) {
        if (_biome == biome) {
            CharPrefs.Current().SetInt(CharKey(), 1);
            // The flag is flushed to storage immediately, unlike the block counter, which only
            // calls SetInt.
            CharPrefs.Current().Save();
            // Reading back from prefs keeps complete equal to the stored value.
            complete = CharPrefs.Current().GetInt(CharKey(), 0);
            OnDestroy();
            Activate();
        }
    }

    public string CharKey() {
        return "Achieve:"+achieve.title+"biome"+biome.ToString();
    }

    public override void OnDestroy() {
        TouchControl.OnFindComplete -= OnFindComplete;
    }

    public override bool Verify() {
        bool success = (complete == 1);
        if (success)
            OnDestroy();
        return success;
    }
}
