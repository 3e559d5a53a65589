/*
 * Checks that weather stays off in creative mode, and that in survival mode humidity keeps
 * changing and rain and thunder turn on while snow and sand stay off. The test builds a player, a
 * terrain loader whose world is swapped for a FakeWorld, and a sky object that carries the
 * day-time, thunder and weather components. The weather effects start out inactive. Host.Run then
 * advances the scene: one run of 1200 in creative mode, then thirty runs of 40 (also 1200 in
 * total) in survival mode, sampling humidity after each run.
 */
using System.Collections.Generic;
using Syravia.Terrain.chunk;
using UnityEngine;
using Xunit;

public class WeatherTests : GameTest
{
    /// <summary>
    /// Wraps a fresh GameObject with a ParticleEmitter in a WeatherEffect so the test can read the
    /// effect's activeSelf.
    /// </summary>
    static WeatherController.WeatherEffect Effect(string name)
    {
        var effect = new GameObject(name);
        effect.AddComponent<ParticleEmitter>();
        // Starting inactive means any later activeSelf of true was set by the controller.
        effect.SetActive(false);
        return new WeatherController.WeatherEffect { effect = effect };
    }

    [Fact]
    public void WeatherIsOffInCreativeAndChangesOverAMinuteOtherwise()
    {
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("weather") { Mode = WorldMode.Creative };
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0, 1, 0);
        var loader = new GameObject("Terrain").AddComponent<TerrainLoader>();
        loader.player = player.transform;
        loader.world.Stop();
        loader.world = new FakeWorld();
        var sky = new GameObject("Sky");
        sky.AddComponent<DayTimeManager>();
        var thunder = sky.AddComponent<Thunder>();
        var weather = sky.AddComponent<WeatherController>();
        weather.terrainLoader = loader;
        weather.skyMaterial = new Material();
        weather.weatherSoundSource = new GameObject("Weather sound");
        weather.weatherSoundSource.AddComponent<AudioSource>();
        weather.rain = Effect("Rain");
        weather.snow = Effect("Snow");
        weather.sand = Effect("Sand");
        weather.leafs = new WeatherController.Leafs { leafsEffect = new GameObject[0] };

        Host.Run(1200);
        Assert.Equal(0f, weather.humidity);
        Assert.False(weather.rain.effect.activeSelf || thunder.enabled || WeatherController.isWeather);

        TerrainLoader.GlobalPersistence.Mode = WorldMode.Survival;
        // Zero thresholds mean rain and thunder are expected whatever humidity is reached, as the
        // assertions below require.
        weather.weatherThreshold = weather.thunderThreshold = 0f;
        // Distinct values only, so more than 10 out of 30 samples shows humidity drifting steadily
        // rather than settling on one value.
        var humidities = new HashSet<float>();
        for (int i = 0; i < 30; i++)
        {
            Host.Run(40);
            humidities.Add(weather.humidity);
        }
        Assert.True(humidities.Count > 10);
        Assert.True(weather.rain.effect.activeSelf && thunder.enabled && WeatherController.isWeather);
        Assert.False(weather.snow.effect.activeSelf || weather.sand.effect.activeSelf);
    }
}
