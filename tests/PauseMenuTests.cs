/*
 * Covers two pause menus. TouchPauseMenu is built on the camera with Persian and English labels
 * and layout numbers. Tests press Escape, read the drawn labels in order, and click them to
 * resume, toggle sound, restart or return to the main menu. A DisablePauseMenu object in the scene
 * stops Escape from pausing. The keyboard PauseMenu is driven with the arrow keys, Return and
 * Escape.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseMenuTests : GameTest
{
    TouchPauseMenu Build()
    {
        var m = MakeCamera(typeof(TouchPauseMenu), typeof(Inventory)).GetComponent<TouchPauseMenu>();
        m.Dokme1 = "ادامه"; m.Dokme2 = "شروع دوباره"; m.Dokme3 = "منوی اصلی"; m.Dokme41 = "صدا خاموش"; m.Dokme42 = "صدا روشن"; m.HelpText = "برای راه رفتن لمس کنید";
        m.Dokme1eng = "RESUME"; m.Dokme2eng = "RESTART"; m.Dokme3eng = "MAIN MENU"; m.Dokme41eng = "SOUND OFF"; m.Dokme42eng = "SOUND ON"; m.HelpTexteng = "Tap to walk";
        m.FaseleLeft = 300; m.FaseleUp = 50; m.FaseleDokme2 = 70; m.FaseleDokme3 = 140; m.FaseleDokme4 = 210; m.TulDokme = 200; m.ErtefaDokme = 60; m.HelpHeight = 400;
        m.SoundClip = Clip(0.4f);
        // One step lets the menu read the language before anything is drawn.
        Host.Step();
        return m;
    }

    [Fact]
    public void BackKeyPausesDrawsTheMenuAndResumeRestoresTime()
    {
        PlayerPrefs.SetString("lang", "eng");
        TouchPauseMenu m = Build();
        // The three FlashLight objects share one dummy; the item this setup draws at Rect.x 12
        // must vanish while paused and come back after resume.
        Make("Player", g => { var f = g.GetComponent<FlashLight>(); f.UseTorchAbility = true; f.Darkness = f.TorchLight = f.TorchDark = new GameObject("Dark"); }, typeof(FlashLight));
        Host.Step();
        Assert.Contains(Host.Drawn, d => d.Rect.x == 12);
        Host.Press(KeyCode.Escape);
        Assert.True(m.isPaused);
        Assert.Equal(0f, Time.timeScale);
        // Labels come in drawing order, help text first and then the four buttons; sound is on, so
        // only the SOUND OFF variant appears.
        Assert.Equal(new[] { "Tap to walk", "RESUME", "RESTART", "MAIN MENU", "SOUND OFF" }, Screen());
        Assert.DoesNotContain(Host.Drawn, d => d.Rect.x == 12);

        // Changing lang while paused takes effect on the next frame, and the Persian labels are
        // compared after PersianFix.
        PlayerPrefs.SetString("lang", "fa");
        Host.Step();
        Assert.Equal(new[] { m.HelpText, m.Dokme1, m.Dokme2, m.Dokme3, m.Dokme41 }.Select(s => PersianFix.Persian.Fix(s, 99)), Screen());
        Host.Click(PersianFix.Persian.Fix("ادامه", 99));
        Host.Run(0.2f);
        Assert.False(m.isPaused);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains(Host.Drawn, d => d.Rect.x == 12);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ButtonsToggleSoundRestartTheLevelAndGoToTheMainMenu()
    {
        PlayerPrefs.SetString("lang", "eng");
        // The open scene is the one RESTART must reload.
        Host.OpenScene("Episode03-02");
        TouchPauseMenu m = Build();
        Host.Press(KeyCode.Escape);
        Host.Click("SOUND OFF");
        Host.Run(0.2f);
        Assert.Equal(0f, AudioListener.volume);
        Host.Click("SOUND ON");
        Host.Run(0.2f);
        Assert.Equal(1f, AudioListener.volume);
        // Toggling sound leaves the menu paused.
        Assert.True(m.isPaused);

        Host.Click("RESTART");
        Host.Run(1f);
        // RESTART reloads the current scene exactly once and restores timeScale to 1.
        Assert.Equal(new[] { "Episode03-02" }, Application.LoadedScenes);
        Assert.Equal(1f, Time.timeScale);

        m = Build();
        Host.Press(KeyCode.Escape);
        Host.Click("MAIN MENU");
        Host.Run(1f);
        Assert.Equal("03.MainMenu", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void DisabledMenuDoesNotPause()
    {
        TouchPauseMenu m = Build();
        // The mere presence of DisablePauseMenu, after one step, is enough to keep Escape from
        // pausing or drawing anything.
        Make("Cutscene", null, typeof(DisablePauseMenu));
        Host.Step();
        Host.Press(KeyCode.Escape);
        Assert.False(m.isPaused);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Screen());
    }

    [Fact]
    public void KeyboardPauseMenuPausesAndResumesWithEscapeOrItsPlayItem()
    {
        // Escape pauses, DownArrow moves to the second item, labelled "Play" through Dokme2, and
        // Return picks it, which resumes.
        var m = Make("Menu", g => g.GetComponent<PauseMenu>().Dokme2 = "Play", typeof(PauseMenu)).GetComponent<PauseMenu>();
        Host.Press(KeyCode.Escape);
        Host.Press(KeyCode.DownArrow);
        Host.Press(KeyCode.Return);
        Assert.False(m.isPaused);
        Assert.Equal(1f, Time.timeScale);
        Host.Press(KeyCode.UpArrow);
        // Escape toggles on its own: it pauses with the items drawn and, pressed again, resumes
        // with them gone.
        Host.Press(KeyCode.Escape);
        Assert.True(m.isPaused);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("Play", Screen());
        Host.Press(KeyCode.Escape);
        Assert.False(m.isPaused);
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain("Play", Screen());
    }
}
