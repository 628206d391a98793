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
        PointGo2.hit = default(RaycastHit2D);
        PointGo2.typekon = false;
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

    /// <summary>An object the scene holds inactive until something shows it.</summary>
    protected static GameObject Off(string name, params System.Type[] components)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        foreach (System.Type t in components) g.AddComponent(t);
        return g;
    }

    /// <summary>A prefab for scripts to Instantiate: kept out of the running scene under an inactive holder.</summary>
    protected static GameObject Prefab(string name, Action<GameObject> setup, params System.Type[] components)
    {
        var holder = new GameObject("Prefabs");
        holder.SetActive(false);
        var g = new GameObject(name);
        g.transform.parent = holder.transform;
        foreach (System.Type t in components) g.AddComponent(t);
        setup?.Invoke(g);
        return g;
    }

    protected static Camera MakeCamera(params System.Type[] components)
    {
        GameObject g = Make("Main Camera", c => c.tag = "MainCamera", components);
        return g.AddComponent<Camera>();
    }

    /// <summary>A press at a screen point, moved to another over the given frames, then released.</summary>
    protected static void Drag(float x0, float y0, float x1, float y1, int frames)
    {
        Input.SetMouseButton(0, true);
        for (int i = 0; i <= frames; i++)
        {
            Input.mousePosition = new Vector3(x0 + (x1 - x0) * i / frames, y0 + (y1 - y0) * i / frames, 0);
            Host.Step();
        }
        Input.SetMouseButton(0, false);
        Host.Step();
    }

    protected static Texture2D Tex(string name) { return new Texture2D(64, 64) { name = name }; }
    protected static AudioClip Clip(float length) { return new AudioClip { name = "clip", length = length }; }

    /// <summary>The texts (or texture names) drawn on screen in the last frame.</summary>
    protected static string[] Screen() { return Host.Drawn.Select(d => d.Text ?? d.Image?.name).Where(t => t != null).ToArray(); }
}
