using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void ResolutionChooserStoresTheSettingsThenLoadsTheNextScene()
    {
        Make("Res", g => g.GetComponent<ResolutionChooser>().LevelToLoad = "01.Menu", typeof(ResolutionChooser));
        Host.Run(5f);
        Assert.Equal("High", PlayerPrefs.GetString("Graphic"));
        Assert.Equal("01.Menu", Application.loadedLevelName);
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
