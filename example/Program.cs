// The start: Unity is the host and is not here, so this program plays its part for the first scene.
using System;
using System.IO;
using UnityEngine;

class Program
{
    static void Main()
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_DATA_PATH")))
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-start"));
        Console.WriteLine("data folder: " + Application.persistentDataPath);

        var start = new GameObject("LDInit");
        start.AddComponent<LDUtil>();
        start.AddComponent<ErrorEye>();
        start.AddComponent<LDInit>();
        Host.Run(10);

        Console.WriteLine("debug level: " + Dbg.debugLevel + ", current order: " + LDGameState.CurrentOrder
            + ", server time fetched: " + LDGameState.hasGetServerTime);
        Console.WriteLine("frames run: " + Time.frameCount + ", game time: " + Time.time.ToString("F2") + " s");
    }
}
