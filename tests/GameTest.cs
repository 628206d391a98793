using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh player with empty PlayerPrefs and builds the objects its scene holds.</summary>
public abstract class GameTest : IDisposable
{
    readonly string data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Application.persistentDataPath = data;
        Host.Reset();
        AudioController.Reset();
    }

    public void Dispose()
    {
        if (Directory.Exists(data)) Directory.Delete(data, true);
    }

    /// <summary>An object with the given components, their fields set by setup before Awake runs, as a scene loads them.</summary>
    protected static GameObject Make(string name, Action<GameObject> setup, params System.Type[] components)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        foreach (System.Type t in components) g.AddComponent(t);
        setup?.Invoke(g);
        g.SetActive(true);
        return g;
    }

    protected static Camera MakeCamera(params System.Type[] components)
    {
        GameObject g = Make("Main Camera", c => c.tag = "MainCamera", components);
        return g.AddComponent<Camera>();
    }

    protected static Texture2D Tex(string name) { return new Texture2D(64, 64) { name = name }; }
    protected static AudioClip Clip(float length) { return new AudioClip { name = "clip", length = length }; }

    /// <summary>The texts (or texture names) drawn on screen in the last frame.</summary>
    protected static string[] Screen() { return Host.Drawn.Select(d => d.Text ?? d.Image?.name).Where(t => t != null).ToArray(); }
}
