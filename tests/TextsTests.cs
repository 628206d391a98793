/*
 * Checks three text components against the simulated clock, each set up in a Make callback before
 * time runs. TextTypeAutoFade shows subtitles by TextTime, TextFadeMonolog lines advance on taps
 * beside a timed TextPrompt, and TextTypeClick lines each wait for a tap. Results are read from
 * Screen(), Host.Drawn and Host.Errors.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TextsTests : GameTest
{
    [Fact]
    public void SubtitlesTypeEachLineAtItsTimeThenGo()
    {
        // Only TextEng is filled in these lines, so the "lang" pref is set to "eng" before the
        // objects are made.
        PlayerPrefs.SetString("lang", "eng");
        GameObject cam = Make("Subtitles", g =>
        {
            var t = g.GetComponent<TextTypeAutoFade>();
            t.CleanTime = 1.5f;
            t.AutoText = new List<texttClass2> { new texttClass2 { TextTime = 0, TextEng = "Hello there" }, new texttClass2 { TextTime = 4, TextEng = "Run" }, new texttClass2 { TextTime = 8, TextEng = "Go" } };
        }, typeof(TextTypeAutoFade));
        Host.Run(1f);
        Assert.Contains("Hello there", Screen());
        Host.Run(1.5f);
        Assert.Contains("Run", Screen());
        Host.Run(2f);
        Assert.Contains("Go", Screen());
        Host.Run(2.5f);
        // By this point the subtitle component is expected to have removed itself from its object.
        Assert.Null(cam.GetComponent<TextTypeAutoFade>());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ATapPlaysTheMonologueLineByLineAndThePromptFadesAway()
    {
        PlayerPrefs.SetString("lang", "eng");
        MakeCamera();
        Make("Mirror", g =>
        {
            var m = g.GetComponent<TextFadeMonolog>();
            m.FadeSpeed = 1; m.PauseForSeconds = 1;
            m.AutoText = new List<texttClass> { new texttClass { TextEng = "Who am I" }, new texttClass { TextEng = "Nobody" } };
        }, typeof(TextFadeMonolog), typeof(BoxCollider2D));
        GameObject prompt = Make("Prompt", g => { var p = g.GetComponent<TextPrompt>(); p.Text = "Tap the mirror"; p.WaitToShow = 1; p.TimeToShow = 1; }, typeof(TextPrompt));
        Host.TapWorld(Vector2.zero);
        Host.Run(1.5f);
        Assert.Contains("Who am I", Screen());
        // A tap while the first line is still up must not replace it.
        Host.TapWorld(Vector2.zero);
        Assert.Contains("Who am I", Screen());
        Host.Run(2f);
        Assert.Contains("Nobody", Screen());
        Assert.Contains(Host.Drawn, d => d.Text == "Tap the mirror" && d.Color.a > 0.5f);
        Host.Run(6f);
        // Unity's bool conversion of a destroyed object is false, so this checks that the prompt
        // destroyed itself after fading.
        Assert.False(prompt);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EachTapAfterALineClearsTypesTheNextLine()
    {
        Make("Lines", g => g.GetComponent<TextTypeClick>().Text = new[] { "one", "two" }, typeof(TextTypeClick));
        Host.Tap(100, 100);
        Host.Run(1f);
        Assert.Contains("one", Screen());
        Host.Run(20f);
        // The first line clears on its own, and only the tap after that types the second.
        Assert.DoesNotContain("one", Screen());
        Host.Tap(100, 100);
        Host.Run(1f);
        Assert.Contains("two", Screen());
    }
}
