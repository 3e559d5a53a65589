/*
 * Works out which install version the player started on and caches it as a float in PlayerPrefs
 * under "Inst Version", so later calls return the stored value. Awake copies the inspector version
 * text and world manager into static fields that the static Get reads, so Awake must run before
 * Get reaches those checks.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Text.RegularExpressions;

public class InstallVersion : MonoBehaviour {
    public TextAsset version;
    public WorldManager worldManager;

    static string versionText;
    static WorldManager _worldManager;

    public void Awake() {
        versionText = version.text;
        _worldManager = worldManager;
    }

    /// <summary>
    /// Takes the first run of digits, a dot and optional digits. For example, "1.25-beta" gives
    /// 1.25, and text with no such run gives 8.
    /// </summary>
    private static float parse(string version) {
        string numberRegex = @"(\d+\.\d*).*";
        Match m = Regex.Match(version, numberRegex);
        if (m.Success) {
            return float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        return 8f;
    }

    public static float Get() {
        if (PlayerPrefs.HasKey ("Inst Version")) {
            return PlayerPrefs.GetFloat ("Inst Version");
        }

        float value;
        var characters = CharPrefs.GetCharacters().ToArray();

        // Checks run in this order: a stored version string wins, then any existing character or
        // world counts as version 8, and only a fresh install falls back to the bundled text.
        if (PlayerPrefs.HasKey ("Install Version")) {
            string version = PlayerPrefs.GetString ("Install Version");
            value = parse (version);
        } else if (characters.Count() > 0) {
            value = 8f;
        } else if (_worldManager.List() != null && _worldManager.List().Count > 0) {
            value = 8f;
        } else {
            value = parse (versionText);
        }

        //Do not delete this line, helps on debugging.
        Dbg.DEBUG_MSG("Install version is " + value);

        PlayerPrefs.SetFloat ("Inst Version", value);
        PlayerPrefs.Save ();

        return value;
    }
}
