/*
 * Checks game start-up and persisted settings. In the first test, LDInit with ErrorEye raises the
 * debug level and removes the previous output log. An exception thrown from an Update then resets
 * the game state flags, and the exception is written to a new outLog.txt. In the second test,
 * sound and music toggles switched off in one run are still off after Host.Reset, which mutes both
 * and keeps mob sounds from playing.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    class Faulty : MonoBehaviour
    {
        /// <summary>
        /// Throws on every frame, so ErrorEye gets an exception to handle as soon as the host runs.
        /// </summary>
        void Update() { throw new System.InvalidOperationException("broken script"); }
    }

    [Fact]
    public void LDInitAndErrorEyeStartTheGame()
    {
        // An old log is written first so the assert after start-up shows that it was deleted.
        File.WriteAllText(Path.Combine(dataPath, "outLog.txt"), "last run");
        Dbg.debugLevel = DEBUGLEVEL.NONE;
        // These values are expected to be reset by the error: CurrentOrder becomes -1 and
        // hasGetServerTime becomes false.
        LDGameState.CurrentOrder = 7;
        LDGameState.hasGetServerTime = true;

        var start = new GameObject("Start");
        start.AddComponent<LDUtil>();
        start.AddComponent<ErrorEye>();
        start.AddComponent<LDInit>();
        Assert.Equal(DEBUGLEVEL.ALL, Dbg.debugLevel);
        Assert.False(File.Exists(Path.Combine(dataPath, "outLog.txt")));

        new GameObject("Faulty").AddComponent<Faulty>();
        Host.Run(2);

        Assert.Equal(-1, LDGameState.CurrentOrder);
        Assert.False(LDGameState.hasGetServerTime);
        string log = File.ReadAllText(Path.Combine(dataPath, "outLog.txt"));
        Assert.Contains("InvalidOperationException: broken script", log);
        Assert.Contains("279", log);
    }

    [Fact]
    public void SoundAndMusicSwitchedOff_StayOffAfterARestart()
    {
        var boxes = new UICheckbox[2];
        MobsSoundController mob = null;
        for (int run = 0; run < 2; run++)
        {
            // Each pass resets the host and builds the settings again, so the second pass reads
            // only what the first one stored.
            Host.Reset();
            var settings = new GameObject("Settings").AddComponent<GameSettings>();
            for (int i = 0; i < 2; i++)
            {
                var row = new GameObject(i == 0 ? "Sound" : "Music");
                // The row is wired while inactive, so BoolPreference already has its checkbox when
                // the row is activated.
                row.SetActive(false);
                row.transform.parent = settings.transform;
                boxes[i] = row.AddComponent<UICheckbox>();
                boxes[i].functionName = "OnCheckboxChange";
                row.AddComponent<BoolPreference>().checkbox = boxes[i];
                row.SetActive(true);
            }
            mob = new GameObject("Goblin").AddComponent<AudioSource>().gameObject.AddComponent<MobsSoundController>();
            mob.sounds = new[] { new AudioClip() };
            Host.Run(1);
            // Only the first pass unchecks both boxes, and the second pass must load them
            // unchecked.
            if (run == 0) { boxes[0].isChecked = boxes[1].isChecked = false; Host.Run(1); }
        }
        Host.Run(12, 0.5f);
        Assert.False(boxes[0].isChecked || boxes[1].isChecked);
        Assert.True(NGUITools.mute && GameSettings.backSoundsMute);
        Assert.False(mob.audio.isPlaying);
        // Re-checking the boxes clears both mute flags, which shows the boxes still drive them.
        boxes[0].isChecked = boxes[1].isChecked = true;
        Assert.False(NGUITools.mute || GameSettings.backSoundsMute);
    }
}
