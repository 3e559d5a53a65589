using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    class Faulty : MonoBehaviour
    {
        void Update() { throw new System.InvalidOperationException("broken script"); }
    }

    [Fact]
    public void LDInitAndErrorEyeStartTheGame()
    {
        File.WriteAllText(Path.Combine(dataPath, "outLog.txt"), "last run");
        Dbg.debugLevel = DEBUGLEVEL.NONE;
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
}
