/*
 * Checks scene transitions. MakeLogo puts Logo, FadeInOut and CheckEp1Dl on one object. After the
 * fade, the download room loads, or the attention room when the Ep1 pref equals "bought".
 * NextLevelAfterTime, IfDemo, DontDestroy, SecretCodes and EscToExit are checked for when a scene
 * loads and which objects survive it.
 */
using UnityEngine;
using Xunit;

public class SceneFlowTests : GameTest
{
    static void MakeLogo()
    {
        Make("Logo", g =>
        {
            g.GetComponent<Logo>().yourtexture = Tex("logo");
            var f = g.GetComponent<FadeInOut>(); f.WaitTime = 2; f.FadeInSpeed = f.FadeOutSpeed = 1;
            var c = g.GetComponent<CheckEp1Dl>(); c.PrefName = "Ep1"; c.PrefValue = "bought"; c.EpisodeDlRoom = "DlRoom"; c.AttentionRoom = "Attention";
        }, typeof(Logo), typeof(FadeInOut), typeof(CheckEp1Dl));
    }

    [Fact]
    public void LogoFadesOutToTheDownloadRoomAndMusicKeptOnListedScenesOnly()
    {
        Host.OpenScene("00.Logo");
        GameObject music = Make("Music", g => g.GetComponent<DontDestroy>().DontDestroyOn = new[] { "DlRoom" }, typeof(DontDestroy));
        MakeLogo();
        Host.Step();
        Assert.Contains("logo", Screen());
        // With a 2-second wait and fade speeds of 1, nothing has loaded at 3 seconds and the
        // download room has loaded by 4.
        Host.Run(3f);
        Assert.Empty(Application.LoadedScenes);
        Host.Run(1f);
        Assert.Equal("DlRoom", Application.loadedLevelName);
        Host.Step();
        // DlRoom is in DontDestroyOn, so the music survives that load; Unity's bool conversion is
        // false for a destroyed object.
        Assert.True(music);
        Make("Next", g => { var n = g.GetComponent<NextLevelAfterTime>(); n.TimeToGoNextLevel = 1; n.LevelToGo = "03.MainMenu"; }, typeof(NextLevelAfterTime));
        Host.Run(1.2f);
        Assert.Equal("03.MainMenu", Application.loadedLevelName);
        Host.Step();
        // The main menu is not listed, so the music object is destroyed there.
        Assert.False(music);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AMarkedEpisodeLeadsToAttentionAndDemoBuildsToTheDemoScene()
    {
        PlayerPrefs.SetString("Ep1", "bought");
        MakeLogo();
        Host.Run(4f);
        Assert.Equal("Attention", Application.loadedLevelName);

        // With Demo set, the timer loads DemoScene instead of LevelToGo.
        Make("Timer", g => { var n = g.GetComponent<NextLevelAfterTime>(); n.Demo = true; n.DemoScene = "Demo"; n.LevelToGo = "Full"; n.TimeToGoNextLevel = 1; }, typeof(NextLevelAfterTime));
        Host.Run(1.2f);
        Assert.Equal(new[] { "Attention", "Demo" }, Application.LoadedScenes);
        // IfDemo loads nothing more here, so the count stays at two.
        Make("Check", g => g.GetComponent<IfDemo>().DemoScene = "Demo2", typeof(IfDemo));
        Host.Step();
        Assert.Equal(2, Application.LoadedScenes.Count);
    }

    [Fact]
    public void BackKeyLeavesTheSceneAndMenuKeyReloadsIt()
    {
        Host.BuildScenes.AddRange(new[] { "00.Logo", "01.Present" });
        Host.OpenScene("01.Present");
        Make("Keys", g => g.GetComponent<SecretCodes>().SceneName = "04.Extra", typeof(SecretCodes), typeof(EscToExit));
        // The Menu key reloads the open scene.
        Host.Press(KeyCode.Menu);
        Assert.Equal(new[] { "01.Present" }, Application.LoadedScenes);
        Make("Keys", g => g.GetComponent<SecretCodes>().SceneName = "04.Extra", typeof(SecretCodes), typeof(EscToExit));
        // Escape both quits and loads SceneName, and the host records both.
        Host.Press(KeyCode.Escape);
        Assert.True(Application.QuitCalled);
        Assert.Equal("04.Extra", Application.loadedLevelName);
    }
}
