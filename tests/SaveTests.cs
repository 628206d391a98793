/*
 * Follows one hidden item through saving. ClearSave deletes the stored item key. Tapping the
 * ifTouchSetPref object shows its text with the item number, then removes the object and stores
 * item3. HiddenInDvds then activates its picture because the stored value matches PrefValue.
 */
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void FoundHiddenItemIsStoredAndShownInTheDvds()
    {
        PlayerPrefs.SetInt("item3", 3);
        Make("Clear", null, typeof(ClearSave));
        Host.Step();
        Assert.False(PlayerPrefs.HasKey("item3"));

        MakeCamera();
        Make("Item", g => { var t = g.GetComponent<ifTouchSetPref>(); t.Text = "Item"; t.ItemNumber = 3; }, typeof(ifTouchSetPref), typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D));
        Host.TapWorld(Vector2.zero);
        Host.Run(0.5f);
        // Text "Item" with ItemNumber 3 is drawn as "Item3".
        Assert.Contains("Item3", Screen());
        Host.Run(5f);
        Assert.Null(GameObject.Find("Item"));
        Assert.Equal(3, PlayerPrefs.GetInt("item3"));

        GameObject pic = Make("Pic", null);
        pic.SetActive(false);
        // PrefValue is the string "3", matched against the int stored under item3.
        Make("Dvd", g => { var h = g.GetComponent<HiddenInDvds>(); h.PrefName = "item3"; h.PrefValue = "3"; h.PicObj = pic; }, typeof(HiddenInDvds));
        Host.Step();
        Assert.True(pic.activeSelf);
        Assert.Empty(Host.Errors);
    }
}
