/*
 * Tests the coin shop and the components that spend coins, using a simulated scene host. Each test
 * builds GameObjects with Make, steps or runs the host for simulated seconds, and then checks
 * label text, active flags, played audio, stored prefs and the save file. The "coin" pref holds
 * the shown count minus 128, so every setup writes its value with that offset.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Each call makes a new label, so separate components can be checked against separate Text
    /// objects.
    /// </summary>
    static Text Coins() { return Make("Coins", null, typeof(Text)).GetComponent<Text>(); }

    /// <summary>
    /// The Go buttons and the error panel start inactive, so the assertions can see the shop switch
    /// them on.
    /// </summary>
    static GameObject Hidden(string name) { GameObject g = Make(name, null); g.SetActive(false); return g; }

    XmlSaver BuildShop(Text coins)
    {
        return Make("Shop", g =>
        {
            var s = g.GetComponent<XmlSaver>();
            // Both prices are 6. With 10 coins the first purchase leaves 4, and 4 is too few for
            // the second purchase.
            s.coinTxt = coins; s.Price1 = s.Price2 = 6;
            s.BuyButton1 = Make("Buy1", null); s.BuyButton2 = Make("Buy2", null);
            s.GoBtn1 = Hidden("Go1"); s.GoBtn2 = Hidden("Go2"); s.ErrorBuy = Hidden("Error");
        }, typeof(XmlSaver)).GetComponent<XmlSaver>();
    }

    [Fact]
    public void FirstRunBuysWithEnoughCoinsRefusesWithoutAndKeepsItAcrossRuns()
    {
        // The stored value is 128 below the shown count: 10 - 128 = -118 is stored, and the label
        // reads "10".
        PlayerPrefs.SetInt("coin", 10 - 128);
        PlayerPrefs.Save();
        Text coins = Coins();
        XmlSaver shop = BuildShop(coins);
        // One step runs the shop's start-up, which fills the label from the stored coins.
        Host.Step();
        Assert.Empty(Host.Errors);
        Assert.Equal("10", coins.text);

        shop.UseAndGoLvl1();
        Host.Run(1f);
        Assert.Equal("4", coins.text);
        Assert.False(shop.BuyButton1.activeSelf);
        Assert.True(shop.GoBtn1.activeSelf);
        Assert.Contains("pickup", AudioController.Played);

        shop.UseAndGoLvl2();
        Host.Run(1f);
        Assert.True(shop.ErrorBuy.activeSelf);
        Assert.True(shop.BuyButton2.activeSelf);
        Assert.Equal("4", coins.text);

        // The reset drops the scene objects, but the prefs and the save persist. Rebuilding shows
        // that level 1 stayed bought and level 2 stayed locked.
        Host.Reset();
        coins = Coins();
        shop = BuildShop(coins);
        Host.Step();
        Assert.Equal("4", coins.text);
        Assert.True(shop.GoBtn1.activeSelf);
        Assert.False(shop.GoBtn2.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ExtrasAndCubeCountShowTheStoredCoins()
    {
        // Stores -127, so both coin labels are expected to read "1".
        PlayerPrefs.SetInt("coin", 1 - 128);
        Text shown = Coins();
        Make("Buy", g => g.GetComponent<BuyExtra>().coinTxt = shown, typeof(BuyExtra));
        Assert.Equal("1", shown.text);

        Text cubes = Coins();
        var buyer = Make("Cube", g => g.GetComponent<CubeBuyer>().coinTxt = cubes, typeof(CubeBuyer)).GetComponent<CubeBuyer>();
        // Spending the one coin leaves -128 stored and "0" shown.
        buyer.UseOneCube();
        Assert.Equal("0", cubes.text);
        Assert.Equal(-128, PlayerPrefs.GetInt("coin"));
        // Using a cube with zero coins leaves the label at "0" instead of going negative.
        buyer.UseOneCube();
        Assert.Equal("0", cubes.text);
    }

    [Fact]
    public void TooFewCoinsGoesToTheShop()
    {
        Text coins = Coins();
        // LevelName is empty and no coins are set, so GoLevel is expected to load LevelShop after
        // its delay.
        var buyer = Make("Cube", g => { var c = g.GetComponent<CubeBuyer>(); c.coinTxt = coins; c.LevelName = ""; c.LevelShop = "Shop"; }, typeof(CubeBuyer)).GetComponent<CubeBuyer>();
        buyer.GoLevel();
        Host.Run(1.5f);
        Assert.Equal("Shop", Application.loadedLevelName);
    }

    [Fact]
    public void TheShopsFirstStartOnANewDeviceWritesItsSave()
    {
        // No coin pref is written in this test, so the shop's first start must create SaveData.xml
        // under persistentDataPath.
        BuildShop(Coins());
        Host.Step();
        Assert.Empty(Host.Errors);
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Application.persistentDataPath, "SaveData.xml")));
    }
}
