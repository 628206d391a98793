/*
 * Drives the main menu through the shared GameTest host. BuildMenu assembles three objects: a
 * disabled effect object, a music manager, and a menu carrying touchMenu, FadeOut and
 * FadeOutAudioMenu. It then steps one frame so their start-up code runs before any click. Each
 * test seeds PlayerPrefs before building, because the menu reads the language and the saved level
 * at start-up. The tests then click drawn buttons by texture or label name and run simulated time
 * until a scene load, a quit or opened URLs can be asserted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    touchMenu menu;

    void BuildMenu()
    {
        GameObject effect = Make("Effect", null);
        effect.SetActive(false);
        // DestroyLevel matches FadeOut.LevelToGo, so the start test can check that this music
        // object is gone once the first level has loaded.
        Make("MenuMusicManager", g => { g.GetComponent<MusicManager>().objectt = g.transform; g.GetComponent<MusicManager>().DestroyLevel = "05.Level1"; }, typeof(MusicManager));
        GameObject m = Make("Menu", g =>
        {
            var t = g.GetComponent<touchMenu>();
            t.BtnTex1 = Tex("resume"); t.BtnTex1disbl = Tex("resume-off"); t.BtnTex2 = Tex("start"); t.BtnTex3 = Tex("extras");
            t.BtnTex1eng = Tex("resume-eng"); t.BtnTex1disbleng = Tex("resume-off-eng"); t.BtnTex2eng = Tex("start-eng"); t.BtnTex3eng = Tex("extras-eng");
            t.FaseleLeft = 500; t.FaseleLeftEng = 100; t.FaseleDokme2 = 80; t.FaseleDokme3 = 160; t.TulDokme = 200; t.ErtefaDokme = 60;
            t.yesx = 100; t.nox = 400; t.ratex = 250; t.yesy = t.noy = 300; t.RateHeight = 380; t.SocialHeight = 430;
            t.SoundClip = Clip(0.4f); t.SoundStart = Clip(1f); t.EffectPrefab = effect.transform;
            var f = g.GetComponent<FadeOut>();
            f.FadeSpeed = f.FadeSpeedStart = 1f; f.LevelToGo = "05.Level1";
        }, typeof(touchMenu), typeof(FadeOut), typeof(FadeOutAudioMenu));
        menu = m.GetComponent<touchMenu>();
        // One step lets start-up code run; the first test reads the default language and the
        // disabled resume texture right after this returns.
        Host.Step();
    }

    [Fact]
    public void StartFadesTheMusicAndLoadsTheFirstLevel()
    {
        BuildMenu();
        // No lang key was set, so building the menu stores "fa" as the default.
        Assert.Equal("fa", PlayerPrefs.GetString("lang"));
        // No GameLevel is saved, so resume is drawn with its off texture.
        Assert.Contains("resume-off", Screen());
        Host.Click("start");
        // Six seconds of simulated time covers the fade at FadeSpeed 1 and the load, by which
        // point the listener volume must have reached zero.
        Host.Run(6f);
        Assert.Equal("05.Level1", Application.loadedLevelName);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Null(GameObject.Find("MenuMusicManager"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ResumeLoadsTheSavedSceneAndExtrasTheExtras()
    {
        // Saved before BuildMenu so the resume button is enabled and points at this scene.
        PlayerPrefs.SetString("GameLevel", "Episode03-02");
        BuildMenu();
        Host.Click("resume");
        Host.Run(2f);
        Assert.Equal("Episode03-02", Application.loadedLevelName);

        // Switching to eng and rebuilding makes the menu draw the -eng textures, so the extras
        // button is clicked by its English texture name.
        PlayerPrefs.SetString("lang", "eng");
        BuildMenu();
        Host.Click("extras-eng");
        Host.Run(2f);
        Assert.Equal("04.Extra", Application.loadedLevelName);
    }

    [Fact]
    public void BackKeyAsksToExitAndItsButtonsAnswer()
    {
        PlayerPrefs.SetString("lang", "eng");
        BuildMenu();
        Host.Press(KeyCode.Escape);
        Assert.Contains("Do you really want to exit?", Screen());
        // While the exit dialog is up, the main buttons are no longer drawn.
        Assert.DoesNotContain("start-eng", Screen());
        Host.Click("SUPPORT");
        Host.Step();
        Host.Click("TWITTER");
        Host.Run(1f);
        // SUPPORT and TWITTER each open one URL, so two are recorded.
        Assert.Equal(2, Application.OpenedUrls.Count);
        Host.Click("No");
        Host.Run(1f);
        Assert.Contains("start-eng", Screen());
        Host.Press(KeyCode.Escape);
        Host.Click("Yes");
        Host.Run(1f);
        Assert.True(Application.QuitCalled);
    }

    [Fact]
    public void PersianExitDialogDrawsItsAnswersInTheDialogsStyle()
    {
        BuildMenu();
        Host.Press(KeyCode.Escape);
        foreach (string answer in new[] { "بله", "خیر" })
            Assert.Equal("rate", Host.Drawn.Single(d => d.Text == PersianFix.Persian.Fix(answer, 99)).Style);
    }

    [Fact]
    public void AfterAQuitResumeGoesToTheSceneLastSaved()
    {
        // A level with SaveSystem and EscToExit is opened and Escape pressed, so the current scene
        // is saved before Host.Reset clears the objects; the rebuilt menu must then resume into
        // Episode02-01.
        Host.OpenScene("Episode02-01");
        Make("Save", null, typeof(SaveSystem));
        Make("Exit", null, typeof(EscToExit));
        Host.Press(KeyCode.Escape);
        Host.Reset();
        BuildMenu();
        Host.Click("resume");
        Host.Run(2f);
        Assert.Equal("Episode02-01", Application.loadedLevelName);
    }
}
