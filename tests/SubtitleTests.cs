using UnityEngine;
using Xunit;

public class SubtitleTests : GameTest
{
    [Fact]
    public void EachTapAfterALineClearsTypesTheNextLine()
    {
        Make("Lines", g => g.GetComponent<TextTypeClick>().Text = new[] { "one", "two" }, typeof(TextTypeClick));
        Host.Tap(100, 100);
        Host.Run(1f);
        Assert.Contains("one", Screen());
        Host.Run(20f);
        Assert.DoesNotContain("one", Screen());
        Host.Tap(100, 100);
        Host.Run(1f);
        Assert.Contains("two", Screen());
    }
}
