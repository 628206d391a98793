/*
 * Drives the countdown scripts through Host's simulated time and checks what they show, set and
 * play. Each test builds its objects with Make, sets a script's fields in the setup callback or
 * afterwards, and advances the clock with Host.Run or a single Host.Step. It then asserts on the
 * Text component, animator values, AudioController.Played, other objects' active state and
 * Host.Errors.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CountdownTests : GameTest
{
    [Fact]
    public void DrinkCountdownTicksDownThenCallsForTheDrink()
    {
        GameObject cinema = Make("Cinema", null, typeof(Animator));
        GameObject counter = Make("Counter", g => { var d = g.GetComponent<DrinkCounter>(); d.Cinema = cinema; d.AudioName = "tick"; d.AudioName2 = "alarm"; }, typeof(Text), typeof(DrinkCounter));
        // StartTimer is set only after Make has built the counter, so the text can be checked 0.1
        // s into the count.
        counter.GetComponent<DrinkCounter>().StartTimer = true;
        Host.Run(0.1f);
        Assert.Equal("00:08", counter.GetComponent<Text>().text);
        // Another 8.5 s, 8.6 in all, passes the eight shown seconds: the text switches to the
        // drink call and the cinema animator's Position becomes 1.
        Host.Run(8.5f);
        Assert.Equal("Drink     Red!", counter.GetComponent<Text>().text);
        Assert.Equal(1, cinema.GetComponent<Animator>().GetInteger("Position"));
        Host.Run(1f);
        // Only the ends of the sound list are compared: the tick must come first and the alarm
        // last, whatever plays in between.
        Assert.Equal(new[] { "tick", "alarm" }, new[] { AudioController.Played[0], AudioController.Played[^1] });
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void GuardTimerTicksOnlyWhileRunningAndCatchesThePlayerOutsideCutscenes()
    {
        GameObject player = Make("Player", g => g.GetComponent<PointGo2>().enabled = false, typeof(PointGo2));
        GameObject guard = Make("Guard", null);
        GameObject caught = Make("Caught", null);
        caught.SetActive(false);
        var timer = Make("Timer", g => { var p = g.GetComponent<PelbetorCounter>(); p.Player = player; p.Guard = guard; p.Cinema2 = caught; p.TimeLeft = 3; p.AudioName = "tick"; }, typeof(Text), typeof(PelbetorCounter)).GetComponent<PelbetorCounter>();
        // Two seconds pass before StartTimer is set, and no sound plays, so the timer is silent
        // while idle.
        Host.Run(2f);
        Assert.Empty(AudioController.Played);
        timer.StartTimer = true;
        // With the guard off and walking disabled, the scene is held as if a cutscene were
        // playing, and the catch has to wait.
        guard.SetActive(false);
        player.GetComponent<PointGo2>().DisableWalking = true;
        Host.Run(0.1f);
        Assert.Equal("2", timer.GetComponent<Text>().text);
        // With TimeLeft 3, 4.1 s in all is past zero: the timer reports finished, but Caught stays
        // off while walking is disabled.
        Host.Run(4f);
        Assert.True(timer.TimeFinished);
        Assert.False(caught.activeSelf);
        int ticks = AudioController.Played.Count;
        // Once finished, two more seconds add no ticks.
        Host.Run(2f);
        Assert.Equal(ticks, AudioController.Played.Count);
        player.GetComponent<PointGo2>().DisableWalking = false;
        // Re-enabling walking and one frame are enough for the guard's catch to switch Caught on.
        Host.Step();
        Assert.True(caught.activeSelf);
    }

    [Fact]
    public void BombCounterShowsTwoDigitSeconds()
    {
        var text = Make("Bomb", g => g.GetComponent<BombCounter>().StartTimer = true, typeof(BombCounter), typeof(AudioSource), typeof(Text)).GetComponent<Text>();
        // After 55.5 s the seconds field is expected to keep two digits, 04 rather than 4.
        Host.Run(55.5f);
        Assert.Equal("04:04", text.text);
    }
}
