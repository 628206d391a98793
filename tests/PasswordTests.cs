using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PasswordTests : GameTest
{
    GameObject player, panel, enter;
    Password checker;
    Camera cam;

    void Build()
    {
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
        Make("Screen", g => { g.transform.parent = panel.transform; g.GetComponent<ScreenPanel>().PassChecker = panel; }, typeof(Text), typeof(ScreenPanel));
        panel.SetActive(false);
        Make("Pc", g =>
        {
            var e = g.GetComponent<PasswordPAnelEnabler>();
            e.PassPanelObj = panel; e.Player = player; e.MainCam = cam.gameObject;
        }, typeof(BoxCollider2D), typeof(PasswordPAnelEnabler));
        Host.Step();
    }

    void Type(string keys)
    {
        foreach (char c in keys) GameObject.Find("Key" + c).SendMessage("PressBtn");
        Host.Step();
    }

    [Fact]
    public void ThePcOpensTheKeypadAndTheRightCodeIsAccepted()
    {
        Build();
        Host.TapWorld(Vector2.zero);
        Host.Run(0.5f);
        Assert.False(panel.activeSelf);
        player.transform.position = new Vector3(0.3f, 0, 0);
        player.GetComponent<PointGo2>().MidAnimation = true;
        Host.Run(0.5f);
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
    }

    [Fact]
    public void AWrongCodeIsRefusedAndTheEntryHoldsNineDigits()
    {
        Build();
        panel.SetActive(true);
        Type("421");
        enter.SendMessage("Enter");
        Assert.Equal("INCORRECT", checker.PassHolder);
        Assert.Contains("error", AudioController.Played);
        Assert.False(checker.PassIsOk);
        Type("1234567890");
        Assert.Equal("123456789", checker.PassHolder);
        Assert.Equal(1.5f, GameObject.Find("Key0").GetComponent<AudioSource>().pitch);
        Type("4");
        enter.SendMessage("Enter");
        Assert.Equal("INCORRECT", checker.PassHolder);
        Type("420");
        enter.SendMessage("Enter");
        Type("5");
        Assert.Equal("CORRECT", checker.PassHolder);
    }
}
