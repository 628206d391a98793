// The start: does the host's part for the main menu scene. It builds the menu's objects with the
// game's real components, advances frames, taps Start, and prints what the menu drew and the
// scene that then loads.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
    static Texture2D Tex(string name) { return new Texture2D(200, 60) { name = name }; }

    static void Main()
    {
        Host.Reset();
        Host.OpenScene("03.MainMenu");

        var music = new GameObject("MenuMusicManager");
        music.SetActive(false);
        var manager = music.AddComponent<MusicManager>();
        manager.objectt = music.transform;
        manager.DestroyLevel = "05.Level1";
        manager.SoundClip = new AudioClip { name = "menu-theme", length = 60f };
        music.SetActive(true);

        var effect = new GameObject("StartEffect");
        // The effect object is kept inactive; it is only handed to the menu as EffectPrefab.
        effect.SetActive(false);

        var go = new GameObject("Menu");
        go.SetActive(false);
        var menu = go.AddComponent<touchMenu>();
        menu.BtnTex1 = Tex("[Resume]"); menu.BtnTex1disbl = Tex("[Resume (nothing saved)]");
        menu.BtnTex2 = Tex("[Start]"); menu.BtnTex3 = Tex("[Extras]");
        menu.BtnTex1eng = Tex("[Resume]"); menu.BtnTex1disbleng = Tex("[Resume (nothing saved)]");
        menu.BtnTex2eng = Tex("[Start]"); menu.BtnTex3eng = Tex("[Extras]");
        menu.FaseleLeft = 500; menu.FaseleLeftEng = 100; menu.FaseleUp = 100;
        menu.FaseleDokme2 = 80; menu.FaseleDokme3 = 160; menu.TulDokme = 200; menu.ErtefaDokme = 60;
        menu.SoundClip = new AudioClip { name = "click", length = 0.4f };
        menu.SoundStart = new AudioClip { name = "start", length = 1f };
        menu.EffectPrefab = effect.transform;
        var fade = go.AddComponent<FadeOut>();
        // The chained assignment gives both speeds the same value, 1.
        fade.FadeSpeed = fade.FadeSpeedStart = 1f;
        fade.LevelToGo = "05.Level1";
        go.AddComponent<FadeOutAudioMenu>();
        go.SetActive(true);

        // One frame runs before the host's draw list is read.
        Host.Step();
        Console.WriteLine("Scene " + Application.loadedLevelName + ", language \"" + PlayerPrefs.GetString("lang") + "\"");
        Console.WriteLine("On screen: " + string.Join(", ", Host.Drawn.Where(d => d.Kind == "Button").Select(d => (d.Image?.name ?? d.Text) + " at " + d.Rect)));

        Console.WriteLine("Tapping Start ...");
        Host.Click("[Start]");
        // The loop ends on the first frame the scene name changes, or after 300 frames if it never
        // does.
        for (int frame = 0; frame < 300 && Application.loadedLevelName == "03.MainMenu"; frame++) Host.Step();
        Console.WriteLine("Loaded scene: " + Application.loadedLevelName);
        Host.Step();
        // A GameObject converts to false when Find returns null, which prints "gone".
        Console.WriteLine("Music volume " + AudioListener.volume + ", menu music " + (GameObject.Find("MenuMusicManager") ? "kept" : "gone"));
    }
}
