using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and its own data folder.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Directory.CreateDirectory(dataPath);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
        Host.Reset();
        Inventory.isPaused = false; // a window a test left open would hold the next test's world
        TerrainLoader.GlobalPersistence = null;
        LDGameState.hasGetServerTime = LDDailyAwards.Valid = false; // nor a server time or VIP another test fetched
    }

    public void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(dataPath, true); } catch (IOException) { }
    }

    protected static void StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 1500 && !done(); i++) { Host.Step(0.05f); Thread.Sleep(10); }
        Assert.True(done());
    }

    /// <summary>A component on an object that wakes once setup has filled its fields, as the editor would have.</summary>
    protected static T Make<T>(string name, Action<T> setup = null, string tag = "Untagged") where T : Component
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(false);
        T component = go.AddComponent<T>();
        if (setup != null) setup(component);
        go.SetActive(true);
        return component;
    }

    /// <summary>A scene object with a T whose empty public and serialized fields (objects, components, lists of 5) are filled, as a scene would wire them.</summary>
    protected static T Make<T>(Action<T> wire = null) where T : MonoBehaviour
    {
        return Make<T>(typeof(T).Name, c =>
        {
            if (wire != null) wire(c);
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(c) == null) f.SetValue(c, New(f.FieldType, f.Name));
        });
    }

    static object New(Type t, string name)
    {
        if (t == typeof(GameObject)) return new GameObject(name);
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            var list = (IList)Activator.CreateInstance(t);
            for (int i = 0; i < 5 && New(t.GetGenericArguments()[0], name + i) is object item; i++) list.Add(item);
            return list;
        }
        if (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract) return null;
        Component c = new GameObject(name).AddComponent(t);
        if (c is UIInput input) input.label = new GameObject(name + "Label").AddComponent<UILabel>();
        return c;
    }
}
