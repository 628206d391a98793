/*
 * Tests input-timing puzzles. The first two tests count knocks within a time window, another holds
 * a touch on a scanner for a long enough time, and the last draws a line while the finger is down.
 * Input is driven through Input.SetMouseButton, Input.mousePosition and Host taps, with Host.Run
 * advancing simulated time. The knock tests share Build, which wires a CountTaps wall to an
 * inactive portal, the player and the camera.
 */
using UnityEngine;
using Xunit;

public class TapPuzzleTests : GameTest
{
    GameObject player, portal;
    CountTaps taps;

    void Build()
    {
        Camera cam = MakeCamera(typeof(Inventory), typeof(TouchPauseMenu));
        player = Make("Player", g => g.transform.position = new Vector3(3, 0, 0), typeof(PointGo2));
        portal = Make("Portal", null);
        portal.SetActive(false);
        taps = Make("Wall", g =>
        {
            var t = g.GetComponent<CountTaps>();
            // Three knocks within 1.5 s are needed. Each test checks a different side of these two
            // limits.
            t.MaxTaps = 3; t.MaxTime = 1.5f; t.AudioName = "knock"; t.AudioPortName = "portal"; t.ObjToActive = portal; t.MainCamera = cam; t.Player = player;
        }, typeof(BoxCollider2D), typeof(CountTaps)).GetComponent<CountTaps>();
    }

    [Fact]
    public void ThreeQuickKnocksOpenThePassageDown()
    {
        Build();
        // Three taps in the same frame fall inside the 1.5 s window.
        for (int i = 0; i < 3; i++) Host.TapWorld(Vector2.zero);
        Host.Run(1.2f);
        Assert.True(portal.activeSelf);
        Assert.Equal(6, player.GetComponent<PointGo2>().cutanim);
        // The portal opens, cutanim becomes 6, and the player is moved to a fixed position below.
        Assert.Equal(new Vector3(-12.41f, -16.55938f, 0), player.transform.position);
        Assert.Contains("portal", AudioController.Played);
        // After 2.1 s more, cutanim resets, time scale is left at 0.8, and the wall component has
        // destroyed itself, so the Unity object compares false.
        Host.Run(2.1f);
        Assert.Equal(0, player.GetComponent<PointGo2>().cutanim);
        Assert.Equal(0.8f, Time.timeScale);
        Assert.False(taps);
    }

    [Fact]
    public void SlowOrExtraKnocksDoNothing()
    {
        Build();
        // Taps 1.6 s apart exceed MaxTime, so the count falls back to 0 each time.
        for (int i = 0; i < 3; i++) { Host.TapWorld(Vector2.zero); Host.Run(1.6f); }
        Assert.Equal(0, taps.Taps);
        // Four quick taps go over MaxTaps, so the portal stays shut.
        for (int i = 0; i < 4; i++) Host.TapWorld(Vector2.zero);
        Host.Run(2f);
        Assert.False(portal.activeSelf);
        Assert.Equal(0, player.GetComponent<PointGo2>().cutanim);
    }

    [Fact]
    public void AScanHeldLongEnoughSucceedsAndAShortOneResets()
    {
        Camera cam = MakeCamera();
        GameObject player = Make("Player", null, typeof(Animator), typeof(PointGo2));
        // MidAnimation is set before the scan starts.
        player.GetComponent<PointGo2>().MidAnimation = true;
        GameObject scanner = Make("Scanner", null), door = Make("Door", null);
        door.SetActive(false);
        GameObject hand = Make("HandScan", g =>
        {
            var l = g.GetComponent<LongTouch>();
            // On success, IfTouchBoolean is named for deactivation, and no component is named for
            // activation.
            l.Player = player; l.MainCam = cam; l.Scanner = scanner; l.ObjeToActive = door; l.ComponentToActive = new string[0]; l.ComponentToDeactive = new[] { "IfTouchBoolean" };
        }, typeof(AudioSource), typeof(IfTouchBoolean), typeof(LongTouch));
        Animator anim = player.GetComponent<Animator>();
        Input.mousePosition = new Vector3(400, 240, 0);
        Input.SetMouseButton(0, true);
        // After holding for 1.5 s the scan is under way: pose 110 is set, the scanner is shown,
        // and the boolean is raised.
        Host.Run(1.5f);
        Assert.Equal(110, anim.GetInteger("Position"));
        Assert.True(scanner.activeSelf && hand.GetComponent<IfTouchBoolean>().@bool);
        // Releasing early resets the scan: for 36 frames neither the scanner nor the door appears,
        // and the pose returns to 0.
        Input.SetMouseButton(0, false);
        for (int i = 0; i < 36; i++)
        {
            Host.Step();
            Assert.False(scanner.activeSelf || door.activeSelf);
        }
        Assert.Equal(0, anim.GetInteger("Position"));
        Input.SetMouseButton(0, true);
        // A 3.5 s hold completes the scan: pose 108 is set, the door opens, and IfTouchBoolean is
        // disabled.
        Host.Run(3.5f);
        Assert.Equal(108, anim.GetInteger("Position"));
        Assert.True(door.activeSelf);
        Assert.False(hand.GetComponent<IfTouchBoolean>().enabled);
    }

    [Fact]
    public void TheDrawnLineFollowsTheFingerAndGoesWhenItLifts()
    {
        Camera cam = MakeCamera(typeof(LineDraw));
        LineRenderer line = cam.GetComponent<LineRenderer>();
        Input.SetMouseButton(0, true);
        Host.Run(0.45f);
        // Holding for 0.45 s adds points to the line.
        Assert.NotEmpty(line.positions);
        Input.SetMouseButton(0, false);
        Host.Run(0.5f);
        // Lifting the finger clears the line, and a single tap afterwards leaves it empty.
        Assert.Empty(line.positions);
        Host.Tap(100, 100);
        Host.Run(0.5f);
        Assert.Empty(line.positions);
    }
}
