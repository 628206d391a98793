/*
 * Drives PointGo2 walking through simulated taps. Each test calls Build for a player and a
 * following camera, then adds scene objects. It checks the player's x, facing and scale, the
 * Animator's Position integer, and the static PointGo2.hit and typekon state. The tests cover tap
 * targets, walking locks (DisableWalk, pause, cutscene poses, DisableWalking), doors, running,
 * camera zoom control, and scripts that take the player over and hand control back.
 */
using UnityEngine;
using Xunit;

public class WalkingTests : GameTest
{
    /// <summary>
    /// Set by Build for each test, and read by the tests and the helpers below.
    /// </summary>
    GameObject player;
    PointGo2 walker;
    Camera cam;

    /// <summary>
    /// The camera always gets CameraFollow and TouchPauseMenu plus whatever camExtra names, and
    /// follows the player. A scale x of 0.0953 is the baseline the tests compare against, and its
    /// sign shows which way the player faces. The closing Step gives the new objects one frame
    /// before any tap.
    /// </summary>
    void Build(params System.Type[] camExtra)
    {
        player = Make("Player", g => g.transform.localScale = new Vector3(0.0953f, 0.0953f, 1),
            typeof(Animator), typeof(PointGo2), typeof(PlayerFoot), typeof(BoxCollider2D), typeof(GetColorRoom));
        walker = player.GetComponent<PointGo2>();
        var types = new System.Collections.Generic.List<System.Type> { typeof(CameraFollow), typeof(TouchPauseMenu) };
        types.AddRange(camExtra);
        cam = MakeCamera(types.ToArray());
        cam.transform.position = new Vector3(0, 0, -10);
        cam.GetComponent<CameraFollow>().target = player.transform;
        walker.MainCamera = cam.transform;
        Host.Step();
    }

    /// <summary>
    /// Places a named object on the ground line y 0 at the given x.
    /// </summary>
    GameObject Thing(string name, float x, params System.Type[] types)
    {
        return Make(name, g => g.transform.position = new Vector3(x, 0, 0), types);
    }

    /// <summary>
    /// In these tests 1 means walking and 0 means idle after arriving; other values come from
    /// callers such as CutAnimSetter.
    /// </summary>
    int Position { get { return player.GetComponent<Animator>().GetInteger("Position"); } }
    float X { get { return player.transform.position.x; } }

    [Fact]
    public void PlayerWalksToATappedObjectFacesItArrivesAndStaysWhileWalkingIsDisabled()
    {
        Build();
        Thing("Box", 3, typeof(BoxCollider2D));
        Host.TapWorld(new Vector2(3, 0.2f));
        // The tap lands on the Box collider, which PointGo2 records in its static hit.
        Assert.Equal("Box", PointGo2.hit.collider.name);
        Host.Run(1f);
        Assert.True(walker.AnimBool && X > 0.5f && X < 2f);
        // Walking toward +x is expected with FacingRight false and the unflipped positive scale.
        Assert.False(walker.FacingRight);
        Assert.Equal(0.0953f, player.transform.localScale.x, 4);
        Assert.Equal(1, Position);
        Assert.True(AudioController.IsPlaying("walk"));
        Assert.False(walker.MidAnimation);
        Host.Run(3f);
        // The walk ends between 0.01 and 0.49 short of the box's x of 3, not at the tap point.
        Assert.InRange(3 - X, 0.01f, 0.49f);
        Assert.True(walker.MidAnimation);
        Assert.False(walker.AnimBool);
        Assert.Equal(0, Position);
        Assert.False(AudioController.IsPlaying("walk"));
        Assert.True(cam.transform.position.x > 0.3f);

        // Standing at 3.05, past the box, a tap on it at 2.7 only turns the player: x holds and
        // FacingRight becomes true.
        player.transform.position = new Vector3(3.05f, 0, 0);
        Host.Step();
        Host.TapWorld(new Vector2(2.7f, 0.2f));
        Host.Run(0.5f);
        Assert.True(X == 3.05f && walker.FacingRight && walker.MidAnimation);
        float x = X;

        // While an enabled DisableWalk names the player, a tap elsewhere neither moves the player
        // nor replaces hit.
        GameObject lockObj = Make("Lock", g => g.GetComponent<DisableWalk>().Player = player, typeof(DisableWalk));
        Host.TapWorld(new Vector2(X - 2, 0));
        Host.Run(1f);
        Assert.Equal(x, X);
        Assert.Equal("Box", PointGo2.hit.collider.name);
        Assert.True(walker.MidAnimation);

        lockObj.GetComponent<DisableWalk>().enabled = false;
        Host.TapWorld(new Vector2(X - 2, 0));
        Host.Run(0.5f);
        Assert.True(X < x);
        Assert.True(walker.FacingRight);
        Assert.Equal(-0.0953f, player.transform.localScale.x, 4);
        Assert.False(walker.MidAnimation);
        // A tap on empty ground clears hit, and the walk ends near the tapped x.
        Assert.Null(PointGo2.hit.collider);
        Host.Run(3f);
        Assert.InRange(X, x - 2.1f, x - 1.9f);
        Assert.False(walker.MidAnimation);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void DoorATakesThePlayerToDoorBAndTapsWaitForTheFade()
    {
        Build(typeof(FadeControl), typeof(Type), typeof(Inventory));
        Thing("DoorA", 3, typeof(Objects)).GetComponent<Objects>().IsOpenDoor = true;
        Make("DoorB", g => { g.transform.position = new Vector3(20, 0, 0); var o = g.GetComponent<Objects>(); o.IsOpenDoor = true; o.DoorPlayerPosX = 0.5f; }, typeof(Objects));
        Host.Step();
        // Tapping an open door sets typekon for the transition, and a tap during it is ignored, so
        // hit stays on DoorA. Afterwards the player is at DoorB's x 20 plus DoorPlayerPosX 0.5 and
        // y 0.739, the camera is at 20.5, and typekon is cleared.
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(0.5f);
        Assert.True(PointGo2.typekon);
        Host.TapWorld(new Vector2(-3, 0));
        Assert.Equal("DoorA", PointGo2.hit.collider.name);
        Host.Run(4f);
        Assert.Equal(20.5f, X, 3);
        Assert.Equal(0.739f, player.transform.position.y, 3);
        Assert.Equal(20.5f, cam.transform.position.x, 1);
        Assert.False(PointGo2.typekon);
    }

    [Fact]
    public void PauseAndCutscenesStopWalkingAndAHaltKeepsACallersPose()
    {
        Build();
        var menu = cam.GetComponent<TouchPauseMenu>();
        // While the menu is paused, a tap leaves the player at x 0.
        menu.isPaused = true;
        Host.TapWorld(new Vector2(2, 0));
        Host.Run(0.5f);
        Assert.Equal(0f, X);
        menu.isPaused = false;

        var changer = Make("Cut", g => g.GetComponent<CutAnimChanger>().Player = player, typeof(CutAnimChanger)).GetComponent<CutAnimChanger>();
        Host.TapWorld(new Vector2(2, 0));
        Host.Run(0.5f);
        // A nonzero pose from CutAnimSetter stops the walk in place, and taps are ignored until
        // the pose is set back to 0.
        changer.SendMessage("CutAnimSetter", 3);
        Host.Step();
        float x = X;
        Assert.Equal(3, Position);
        Assert.False(walker.AnimBool);
        Host.TapWorld(new Vector2(-2, 0));
        Host.Run(0.5f);
        Assert.Equal(x, X);
        changer.SendMessage("CutAnimSetter", 0);
        Host.Step();
        Assert.Equal(0, Position);

        Host.TapWorld(new Vector2(-2, 0));
        Host.Run(0.5f);
        Assert.Equal(1, Position);
        // Setting DisableWalking mid-walk stops AnimBool but keeps the Position value 102 that the
        // caller wrote.
        walker.DisableWalking = true;
        player.GetComponent<Animator>().SetInteger("Position", 102);
        Host.Run(0.5f);
        Assert.Equal(102, Position);
        Assert.False(walker.AnimBool);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void DoubleTapRunsZoomsAndSplashesUnlessRunIsDisabled()
    {
        Build();
        Make("Water", g => { g.transform.position = new Vector3(1.5f, 0, 0); g.GetComponent<BoxCollider2D>().isTrigger = true; g.GetComponent<FootSound>().Player = player; },
            typeof(BoxCollider2D), typeof(FootSound));
        float zoom = cam.orthographicSize;
        // Two taps on the same point make a run: PlayerFoot.Run turns on and orthographicSize
        // shrinks. Crossing the water trigger at x 1.5 plays "runwater". Arriving turns Run off
        // and restores the zoom.
        Host.TapWorld(new Vector2(4, 0));
        Host.TapWorld(new Vector2(4, 0));
        Host.Run(0.6f);
        Assert.True(player.GetComponent<PlayerFoot>().Run);
        Assert.True(X > 1f);
        Assert.True(AudioController.IsPlaying("runwater"));
        Assert.True(cam.orthographicSize < zoom);
        Host.Run(2f);
        Assert.Equal(4f, X, 2);
        Assert.False(player.GetComponent<PlayerFoot>().Run);
        Assert.Equal(zoom, cam.orthographicSize);
        Assert.Contains("run", AudioController.Played);

        // With PlayerRunWalk.DisableRun set, the same double tap only walks.
        Make("NoRun", g => { var r = g.GetComponent<PlayerRunWalk>(); r.Player = player; r.DisableRun = true; }, typeof(PlayerRunWalk));
        Host.TapWorld(new Vector2(1, 0));
        Host.TapWorld(new Vector2(1, 0));
        Host.Run(0.5f);
        Assert.False(player.GetComponent<PlayerFoot>().Run);
        Assert.True(AudioController.IsPlaying("walk"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CamFollowControlKeepsItsZoomWithTheCameraOnItsDestination()
    {
        Build();
        GameObject goal = Thing("Goal", 0);
        Make("Control", g => { var c = g.GetComponent<CamFollowControl>(); c.DestinationObj = goal; c.MainCam = cam.gameObject; c.varr2 = 2; }, typeof(CamFollowControl));
        // CamFollowControl with varr2 2 is expected to set both MaxZoom and orthographicSize to 2
        // and keep the camera on the goal at x 0.
        Host.Run(3f);
        Assert.Equal(0f, cam.transform.position.x);
        Assert.Equal(2f, cam.GetComponent<CameraFollow>().MaxZoom);
        Assert.Equal(2f, cam.orthographicSize);
    }

    [Fact]
    public void DoorsTappedFromAfarOrBesideLeaveThePlayerAtTheOtherDoor()
    {
        Build();
        GameObject a = Thing("DoorA", 3, typeof(BoxCollider2D), typeof(Doors)), b = Thing("DoorB", 10, typeof(BoxCollider2D), typeof(Doors));
        a.GetComponent<Doors>().Player = b.GetComponent<Doors>().Player = player;
        a.GetComponent<Doors>().OtherDoor = b;
        b.GetComponent<Doors>().OtherDoor = a;
        // From x 0, the tap on DoorA walks the player there and sets them down at DoorB, x 10, no
        // longer walking.
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(6f);
        Assert.Equal(10f, X);
        Assert.False(walker.AnimBool);
        // The camera is moved over DoorB before the second tap, which is made from beside that
        // door.
        cam.transform.position = new Vector3(10, 0, -10);
        Host.TapWorld(new Vector2(10, 0.3f));
        Host.Run(3f);
        Assert.Equal(3f, X);
        Assert.Equal(0, Position);
    }

    [Fact]
    public void AfterTheCouchSceneItsSlideNeitherEndsAWalkNorDropsATap()
    {
        Build(typeof(Inventory), typeof(Type));
        // The inventory is shown with one item so its juice icon can be clicked before the couch
        // is tapped. cam2 starts inactive through Off.
        cam.GetComponent<Inventory>().Showing = true;
        cam.GetComponent<Inventory>().item.Add(new itemClass { itemName = "GlassJuice", itemIcon = Tex("juice") });
        GameObject cam2 = Off("Cam2", typeof(Camera), typeof(CameraSimpleScene)), lcd = Make("LCD", g => g.GetComponent<LampKey>().wait = true, typeof(LampKey));
        var end = cam2.GetComponent<CameraSimpleScene>();
        end.Player = player; end.MainCamera = cam; end.ObjToActive = end.ObjToDeactive = new GameObject[0];
        Make("Couch", g =>
        {
            g.transform.position = new Vector3(8, 0, 0);
            var c = g.GetComponent<IfTouchCouch>(); c.Cam2 = cam2; c.Player = player; c.LCD = lcd; c.MainCamera = cam.gameObject;
        }, typeof(BoxCollider2D), typeof(IfTouchCouch));
        player.transform.position = new Vector3(9.5f, 0, 0);
        Host.Step();
        Host.Click("juice");
        Host.TapWorld(new Vector2(8, 0));
        Host.Run(3f);
        Assert.True(cam2.activeSelf && walker.cutanim == 2);
        // EndByEvent ends the couch scene. Once cutanim is back to 0, taps to both sides must each
        // be walked to the end.
        cam2.SendMessage("EndByEvent");
        Host.Run(2.5f);
        Assert.Equal(0, walker.cutanim);
        Host.TapWorld(new Vector2(6, 0));
        Host.Run(3f);
        Assert.InRange(X, 5.9f, 6.1f);
        Host.TapWorld(new Vector2(10, 0));
        Host.Run(4f);
        Assert.InRange(X, 9.9f, 10.1f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AnotherScriptsTurnTurnsThePlayer()
    {
        Build();
        // The walk toward x 3 passes the store at x 1. AmadoGunStore is then expected to show the
        // wait object and disable walking. About half a minute later the scar is gone and the
        // player has been turned.
        GameObject wait = Off("Wait"), scar = Make("Scar", null), store = Make("Store", g =>
        {
            g.transform.position = new Vector3(1, 0, 0);
            g.GetComponent<Dialogue>().Texts.Add(new TextsClass { TextEng = "Hello" });
            g.GetComponent<Dialogue>().enabled = false;
            var s = g.GetComponent<AmadoGunStore>(); s.Player = player; s.Scar = scar; s.wait = wait; s.Doors = Make("GunDoors", null, typeof(Animation));
        }, typeof(Dialogue), typeof(AmadoGunStore));
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(3f);
        Assert.True(wait.activeSelf && walker.DisableWalking);
        Assert.Equal(0.0953f, player.transform.localScale.x, 4);
        Host.Run(31f);
        Assert.False(scar.activeSelf);
        Assert.Equal(-0.0953f, player.transform.localScale.x, 4);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheGateFreesWalkingOnceItsDialogueIsFinished()
    {
        Build();
        GameObject fonos = Make("Fonos", g =>
        {
            g.transform.position = new Vector3(5, 0, 0);
            g.GetComponent<Dialogue>().Texts.Add(new TextsClass { TextEng = "Open" });
            g.GetComponent<Dialogue>().enabled = false;
        }, typeof(Animator), typeof(CutSceneObject), typeof(Dialogue));
        Make("Gate", g =>
        {
            g.transform.position = new Vector3(2, 0, 0);
            var w = g.GetComponent<WaitForGate>(); w.Player = player; w.Fonos = fonos; w.MainCamera = cam.gameObject; w.Animer = Make("Animer", null, typeof(Animation));
        }, typeof(WaitForGate));
        // Walking past the gate at x 2 disables walking, enables the Fonos dialogue and sets
        // cutanim to -1. The next tap finishes the one-line dialogue, after which walking is free
        // again and a tap moves the player.
        Host.TapWorld(new Vector2(4, 0));
        Host.Run(4f);
        Assert.True(walker.DisableWalking && fonos.GetComponent<Dialogue>().enabled);
        Assert.Equal(-1, walker.cutanim);
        Host.TapWorld(new Vector2(4, 0));
        Host.Run(0.5f);
        Assert.True(fonos.GetComponent<Dialogue>().Finished);
        Assert.False(walker.DisableWalking);
        float x = X;
        Host.TapWorld(new Vector2(5, 0));
        Host.Run(1f);
        Assert.True(X > x + 0.5f);
        Assert.Empty(Host.Errors);
    }
}
