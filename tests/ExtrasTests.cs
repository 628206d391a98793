/*
 * Drives the extras menu, the credits scene, tappable 3D texts and menu buttons through host scene
 * hooks, clicks, key presses and world taps. Each check reads the loaded level name, the opened
 * URLs or the played sounds.
 */
using UnityEngine;
using Xunit;

public class ExtrasTests : GameTest
{
    [Fact]
    public void CreditButtonScrollsTheCreditsBackToTheExtrasAndBackKeyToTheMenu()
    {
        PlayerPrefs.SetString("lang", "eng");
        Host.SceneLoaded = s =>
        {
            if (s == "06.Credit") Make("Credits", g => { var c = g.GetComponent<Credit>(); c.Speed = 1; c.CreditExit = 2; }, typeof(Credit));
            if (s == "04.Extra") Make("Extras", g => { var e = g.GetComponent<ExtraMenu>(); e.FaseleLeft = 300; e.FaseleDokme2 = 100; e.TulDokme = 200; e.ErtefaDokme = 50; e.SoundClip = Clip(0.5f); }, typeof(ExtraMenu));
        };
        Host.SceneLoaded("04.Extra");
        Host.Step();
        Host.Click("CREDIT");
        // One second covers the button's 0.5-second clip before 06.Credit loads.
        Host.Run(1f);
        Assert.Equal("06.Credit", Application.loadedLevelName);
        // With Speed 1 and CreditExit 2, the credits are expected to return to 04.Extra within the
        // next 2.5 seconds.
        Host.Run(2.5f);
        Assert.Equal("04.Extra", Application.loadedLevelName);
        // Escape loads 03.MainMenu at once, with no step between.
        Host.Press(KeyCode.Escape);
        Assert.Equal("03.MainMenu", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TappableTextsOpenTheirLinkOrHideTheirObjectAfterTheSound()
    {
        MakeCamera();
        GameObject panel = Make("Panel", null);
        GameObject link = Make("Link", g => { g.GetComponent<ifTouch3dText>().Link = true; g.GetComponent<ifTouch3dText>().Adress = "http://site"; g.GetComponent<AudioSource>().clip = Clip(0.5f); }, typeof(ifTouch3dText));
        Make("Close", g => { g.transform.position = new Vector3(3, 0, 0); var t = g.GetComponent<ifTouch3dText>(); t.DeactiveObj = true; t.ObjToDeactive = panel; g.GetComponent<AudioSource>().clip = Clip(0.5f); }, typeof(ifTouch3dText));
        // The tap is expected to shrink the text at once but to open the link only after its
        // 0.5-second sound, with the scale back to 1.
        Host.TapWorld(Vector2.zero);
        Assert.True(link.transform.localScale.x < 1);
        Assert.Empty(Application.OpenedUrls);
        Host.Run(1f);
        Assert.Equal(new[] { "http://site" }, Application.OpenedUrls);
        Assert.Equal(1f, link.transform.localScale.x, 4);
        Assert.True(panel.activeSelf);
        // Close sits at x 3, so this tap misses Link and is expected to hide panel after its
        // sound.
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(1f);
        Assert.False(panel.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void MenuButtonsPlayTheirSoundThenLoadAndAnEmptyLevelNameStays()
    {
        Host.OpenScene("Episode02");
        var menu = Make("Ui", null, typeof(Ui3Menu)).GetComponent<Ui3Menu>();
        // With no level name set, GoLevel plays uibtn but loads nothing, even after 1.5 seconds.
        menu.GoLevel();
        Host.Run(1.5f);
        Assert.Equal(new[] { "uibtn" }, AudioController.Played);
        Assert.Empty(Application.LoadedScenes);
        // ResetScene has loaded nothing after 0.5 seconds and reloads Episode02 by 1.1 seconds.
        menu.ResetScene();
        Host.Run(0.5f);
        Assert.Empty(Application.LoadedScenes);
        Host.Run(0.6f);
        Assert.Equal("Episode02", Application.loadedLevelName);
        // With exit set, a tap on Back is expected to load 02.MenuSound.
        Make("Back", g => g.GetComponent<TouchToLoad>().exit = true, typeof(TouchToLoad), typeof(BoxCollider2D));
        MakeCamera();
        Host.TapWorld(Vector2.zero);
        Assert.Equal("02.MenuSound", Application.loadedLevelName);
    }
}
