// Stand-in for the Unity engine: time, the application and its scenes, PlayerPrefs kept on disk,
// the screen and the log. Quit saves PlayerPrefs; Quit and OpenURL are recorded and printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        /// <summary>
        /// This grows only by the dt the host steps with, not by wall-clock time as Unity's does.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale = 1f;
        internal static void Reset() { deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0; timeScale = 1f; }
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            realtimeSinceStartup += dt;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get { return Host.BuildScenes.IndexOf(loadedLevelName); } }
        /// <summary>
        /// This is fixed at false, while Unity gives true when running in the editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        static string dataPath = Path.Combine(Path.GetTempPath(), "unity-standin");
        /// <summary>The folder PlayerPrefs and saved files live in, made if missing; the host may point it elsewhere.</summary>
        public static string persistentDataPath { get { Directory.CreateDirectory(dataPath); return dataPath; } set { dataPath = value; } }
        /// <summary>Scenes loaded, in order; the URLs opened; whether Quit was called.</summary>
        public static readonly List<string> LoadedScenes = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitCalled { get; private set; }

        internal static void Reset() { LoadedScenes.Clear(); OpenedUrls.Clear(); QuitCalled = false; loadedLevelName = ""; PlayerPrefs.Load(); }

        public static void LoadLevel(string name) { Host.LoadScene(name); }
        public static void LoadLevel(int index) { LoadLevel(index < Host.BuildScenes.Count ? Host.BuildScenes[index] : index.ToString()); }
        /// <summary>
        /// The program keeps running after this, where a Unity player would close.
        /// </summary>
        public static void Quit() { QuitCalled = true; PlayerPrefs.Save(); Console.WriteLine("[Application] Quit"); }
        public static void OpenURL(string url) { OpenedUrls.Add(url); Console.WriteLine("[Application] OpenURL " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Kept in a file under Application.persistentDataPath, one key a line.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        internal static void Load()
        {
            prefs = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] p = line.Split('\t');
                if (p.Length < 3) continue;
                string v = Uri.UnescapeDataString(p[2]);
                prefs[Uri.UnescapeDataString(p[0])] = p[1] == "i" ? int.Parse(v) : p[1] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
            }
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, prefs.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t"
                + Uri.EscapeDataString(Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture))));
        }

        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteAll() { prefs.Clear(); }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
    }

    public struct Resolution
    {
        public int width, height;
    }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        public static int width = 800, height = 480;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static Resolution[] resolutions = { new Resolution { width = 800, height = 480 }, new Resolution { width = 1280, height = 720 } };
        /// <summary>
        /// Only width and height change here; the fullscreen flag is ignored, where Unity applies
        /// it.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public static class SystemInfo
    {
        public static DeviceType deviceType = DeviceType.Handheld;
        public static int graphicsMemorySize = 512;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
        public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelName }; }
    }
}
