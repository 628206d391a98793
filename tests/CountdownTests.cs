using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CountdownTests : GameTest
{
    [Fact]
    public void BombCounterShowsTwoDigitSeconds()
    {
        var text = Make("Bomb", g => g.GetComponent<BombCounter>().StartTimer = true, typeof(BombCounter), typeof(AudioSource), typeof(Text)).GetComponent<Text>();
        Host.Run(55.5f);
        Assert.Equal("04:04", text.text);
    }
}
