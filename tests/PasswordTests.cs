/*
 * Exercises the keypad puzzle. Build sets up a camera, a player at x=-3 and a tappable PC object.
 * It also creates a hidden panel whose Password holds the code "420", ten key children whose
 * Password components point back to that panel, and a screen text. Tapping the PC walks the player
 * over and opens the panel. Type sends PressBtn to keys chosen by digit, while Enter and Back are
 * sent to Key0, the only key given the player and camera references.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PasswordTests : GameTest
{
    GameObject player, panel, enter, safe;
    Password checker;
    Camera cam;

    void Build()
    {
        // Type here is the camera component class passed as a System.Type, not the Type(string)
        // helper below.
        cam = MakeCamera(typeof(Type), typeof(Inventory), typeof(TouchPauseMenu));
        player = Make("Player", g => g.transform.position = new Vector3(-3, 0, 0), typeof(PointGo2));
        panel = Make("PassPanel", g => g.GetComponent<Password>().PassIs = "420", typeof(Password));
        checker = panel.GetComponent<Password>();
        for (int i = 0; i < 10; i++)
            Make("Key" + i, g => { g.transform.parent = panel.transform; var k = g.GetComponent<Password>(); k.ButtonIs = g.name.Substring(3); k.PassChecker = panel; },
                typeof(AudioSource), typeof(Password));
        enter = GameObject.Find("Key0");
        enter.GetComponent<Password>().Player = player;
        enter.GetComponent<Password>().MainCam = cam.gameObject;
        GameObject screen = Make("Screen", g => { g.transform.parent = panel.transform; g.GetComponent<ScreenPanel>().PassChecker = panel; }, typeof(Text), typeof(ScreenPanel));
        // The panel is switched off only after its keys and screen exist beneath it, so activating
        // it later brings up the whole keypad.
        panel.SetActive(false);
        safe = Off("Safe");
        Make("Pc", g =>
        {
            var e = g.GetComponent<PasswordPAnelEnabler>();
            e.PassPanelObj = panel; e.Player = player; e.MainCam = cam.gameObject; e.PassScreen = screen; e.ObjToActive = safe;
        }, typeof(BoxCollider2D), typeof(PasswordPAnelEnabler));
        Host.Step();
    }

    /// <summary>A tap on the PC; the player walks up to it.</summary>
    void TapPc()
    {
        Host.TapWorld(Vector2.zero);
        Host.Run(3f);
    }

    void Type(string keys)
    {
        // Keys are found by name, so only the digits 0 to 9 are valid in the string.
        foreach (char c in keys) GameObject.Find("Key" + c).SendMessage("PressBtn");
        Host.Step();
    }

    [Fact]
    public void ThePcOpensTheKeypadAndTheRightCodeIsAccepted()
    {
        Build();
        Host.TapWorld(Vector2.zero);
        // Half a second is not enough for the walk from x=-3; after three seconds in total the
        // panel must be open, with walking, the camera and the pause menu all disabled.
        Host.Run(0.5f);
        Assert.False(panel.activeSelf);
        Host.Run(2.5f);
        Assert.True(panel.activeSelf);
        Assert.True(player.GetComponent<PointGo2>().DisableWalking);
        Assert.False(cam.enabled);
        Assert.False(cam.GetComponent<TouchPauseMenu>().enabled);
        Type("420");
        Assert.Equal("420", GameObject.Find("Screen").GetComponent<Text>().text);
        enter.SendMessage("Enter");
        Host.Step();
        Assert.True(checker.PassIsOk);
        Assert.Equal("CORRECT", GameObject.Find("Screen").GetComponent<Text>().text);
        Assert.Contains("passok", AudioController.Played);
        enter.SendMessage("Back");
        Assert.False(panel.activeSelf);
        Assert.True(cam.enabled);
        Assert.True(cam.GetComponent<Type>().ShowText);
        Assert.False(player.GetComponent<PointGo2>().DisableWalking);
        Assert.True(safe.activeSelf);
        // After a correct code, tapping the PC again no longer opens the keypad.
        TapPc();
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void AWrongCodeIsRefusedAndTheEntryHoldsNineDigits()
    {
        Build();
        TapPc();
        Type("421");
        enter.SendMessage("Enter");
        Assert.Equal("INCORRECT", checker.PassHolder);
        Assert.Contains("error", AudioController.Played);
        Assert.False(checker.PassIsOk);
        enter.SendMessage("Back");
        TapPc();
        Assert.True(panel.activeSelf);
        Assert.False(safe.activeSelf);
        // Entry is capped at nine digits: typing "1234567890" leaves "123456789" and the tenth
        // press is dropped.
        Type("1234567890");
        Assert.Equal("123456789", checker.PassHolder);
        Assert.Equal(1.5f, GameObject.Find("Key0").GetComponent<AudioSource>().pitch);
        // A digit typed past the cap still gives INCORRECT on Enter.
        Type("4");
        enter.SendMessage("Enter");
        Assert.Equal("INCORRECT", checker.PassHolder);
        Type("420");
        enter.SendMessage("Enter");
        // Once CORRECT is shown, further key presses leave it unchanged.
        Type("5");
        Assert.Equal("CORRECT", checker.PassHolder);
    }
}
