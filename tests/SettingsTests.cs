/*
 * Checks start-up settings and speed controls. ResolutionChooser writes default graphics, effects
 * and width prefs on its first frame, measures the frame rate over about two seconds, and loads
 * its level later. GameSpeed and ChangeGameSpeed scale time while Space is held. CheckFPS and
 * CheckOpenGl read the frame rate the host runs at.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void SettingsAreStoredTheFrameRateMeasuredAndSpaceSpeedsTheGame()
    {
        GameObject s = Make("Settings", g => g.GetComponent<ResolutionChooser>().LevelToLoad = "01.Menu", typeof(AudioSource), typeof(ResolutionChooser), typeof(GameSpeed));
        var chooser = s.GetComponent<ResolutionChooser>();
        Host.Step();
        Assert.Equal("High", PlayerPrefs.GetString("Graphic"));
        Assert.Equal("on", PlayerPrefs.GetString("fx"));
        Assert.Equal(800f, PlayerPrefs.GetFloat("ResW"));
        // finalFPS stays -1 until the measurement ends, then reads 30, the host's rate.
        Assert.Equal(-1f, chooser.finalFPS);
        Host.Run(2.1f);
        Assert.Equal(30f, chooser.finalFPS);
        Input.SetKey(KeyCode.Space, true);
        Host.Step();
        // Holding Space sets both timeScale and the AudioSource pitch to 10.
        Assert.Equal(10f, Time.timeScale);
        Assert.Equal(10f, s.GetComponent<AudioSource>().pitch);
        Input.SetKey(KeyCode.Space, false);
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
        Host.Run(3f);
        Assert.Equal("01.Menu", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheSlowDeviceNoticeShowsOnlyWhenTheFpsCheckFailed()
    {
        GameObject fps = Make("Fps", null);
        GameObject bg = Make("Bg", null);
        // While FpsObj is active, the notice background is switched off.
        Make("Check", g => { var c = g.GetComponent<CheckFPS>(); c.FpsObj = fps; c.Bg = bg; }, typeof(CheckFPS));
        Host.Run(3.2f);
        Assert.False(bg.activeSelf);
        // With FpsObj inactive, Bg is still off at 2.9 seconds and on by 3.1.
        fps.SetActive(false);
        Make("Check", g => { var c = g.GetComponent<CheckFPS>(); c.FpsObj = fps; c.Bg = bg; }, typeof(CheckFPS));
        Host.Run(2.9f);
        Assert.False(bg.activeSelf);
        Host.Run(0.2f);
        Assert.True(bg.activeSelf);
    }

    [Fact]
    public void DiagnosticsShowTheFrameRate()
    {
        var gl = Make("Gl", null, typeof(CheckOpenGl)).GetComponent<CheckOpenGl>();
        Host.Run(3f);
        Assert.InRange(gl.FPS, 29f, 31f);
    }

    [Fact]
    public void HoldingSpaceChangesTheGameSpeed()
    {
        Make("Speed", g => g.GetComponent<ChangeGameSpeed>().GameSpeed = 3, typeof(ChangeGameSpeed));
        Input.SetKey(KeyCode.Space, true);
        Host.Run(0.2f);
        Assert.Equal(3f, Time.timeScale);
        Input.SetKey(KeyCode.Space, false);
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
    }
}
