/*
 * Tests story interactions through a shared rig: a player with Animator, PointGo2 and PlayerFoot,
 * and a camera carrying follow, inventory, text and pause-menu components. Tests tap world points
 * so PointGo2 walks the player, or they move the player's transform directly, and then run
 * simulated time. They check which objects were switched on or off, the Animator "Position"
 * integer, PointGo2's cutanim, DisableWalking and MidAnimation flags, and the camera state. Many
 * scenes switch off the main camera and the UI during a cut and restore them afterwards, so the
 * tests assert both halves.
 */
using UnityEngine;
using Xunit;

public class StoryTests : GameTest
{
    GameObject player;
    PointGo2 walker;
    Camera cam;

    void Build()
    {
        // The player carries Animator, PointGo2 and PlayerFoot, which the walking and cutscene
        // assertions read.
        player = Make("Player", null, typeof(Animator), typeof(PointGo2), typeof(PlayerFoot));
        walker = player.GetComponent<PointGo2>();
        // The camera holds every UI component that cutscenes toggle, so one object can be checked
        // for the full hand-off.
        cam = MakeCamera(typeof(CameraFollow), typeof(Inventory), typeof(Type), typeof(TouchPauseMenu));
        cam.transform.position = new Vector3(0, 0, -10);
        cam.GetComponent<CameraFollow>().target = player.transform;
        // Inventory and text display start on, so a cutscene switching them off can be seen.
        cam.GetComponent<Inventory>().Showing = cam.GetComponent<Type>().ShowText = true;
        walker.MainCamera = cam.transform;
        // One step runs Start on every component before a test taps anything.
        Host.Step();
    }

    static GameObject At(float x, float y, System.Action<GameObject> setup, params System.Type[] types)
    {
        // Each object is named after its last component type, which is why
        // GameObject.Find("JinController") can look that object up.
        return Make(types[types.Length - 1].Name, g => { g.transform.position = new Vector3(x, y, 0); setup(g); }, types);
    }

    [Fact]
    public void TappedPlugIsWalkedToTheCameraZoomsInAndPullingItPutsTheLampOut()
    {
        Build();
        GameObject lit = Make("AbajurLight", null), hot = Make("HotLamp", null), dark = Off("AbajurOff"), spark = Off("Spark");
        GameObject lamp = Make("Abajur", null, typeof(Animation));
        GameObject plug = At(3, -0.5f, g =>
        {
            var r = g.GetComponent<RemovePlug>();
            r.MainCamera = cam.gameObject; r.Player = player; r.ObjToActive = spark; r.HotLamp = hot;
            r.Abajur = lamp; r.AbajurOff = dark; r.AbajurLight = lit; r.speed = 0.02f; r.AudioName = "unplug";
        }, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(RemovePlug));

        // With an item chosen, the tap is that item's use, not a pull.
        cam.GetComponent<Inventory>().selected = true;
        Host.TapWorld(plug.transform.position);
        Host.Run(3.2f);
        // The selected item takes the tap, so the player only enters MidAnimation and walking
        // stays enabled.
        Assert.True(walker.MidAnimation);
        Assert.False(walker.DisableWalking);

        cam.GetComponent<Inventory>().selected = false;
        // Resetting the player to the origin makes the walk to x = 3 take time. Walking is not yet
        // disabled at 2 s but is by 3 s.
        player.transform.position = Vector3.zero;
        Host.Step();
        Host.TapWorld(plug.transform.position);
        Host.Run(2f);
        Assert.False(walker.DisableWalking);
        Host.Run(1f);
        Assert.True(walker.DisableWalking);
        // Once the player reaches the plug, the animator slows to 0.7 and camera follow stops,
        // while the lamp stays lit until the pull completes.
        Assert.Equal(0.7f, player.GetComponent<Animator>().speed);
        Assert.False(cam.GetComponent<CameraFollow>().enabled);
        Assert.True(lit.activeSelf);
        Host.Run(0.7f);
        // After 0.7 s the camera has zoomed in to about 1.35 and dropped to y -0.2, compared to
        // one decimal place.
        Assert.InRange(cam.orthographicSize, 1.3f, 1.4f);
        Assert.Equal(-0.2f, cam.transform.position.y, 1);
        // The pull swaps the lamp: the spark and the off sprite appear, and the light, the hot
        // lamp and the lamp animation go off.
        Assert.True(spark.activeSelf && dark.activeSelf && !lit.activeSelf && !hot.activeSelf && !lamp.GetComponent<Animation>().enabled);
        Assert.Equal(0f, plug.GetComponent<SpriteRenderer>().color.a);
        Assert.Contains("unplug", AudioController.Played);
        // After 1.6 s more, follow, animator speed and walking are restored and the plug is gone.
        Host.Run(1.6f);
        Assert.True(cam.GetComponent<CameraFollow>().enabled);
        Assert.Equal(1f, player.GetComponent<Animator>().speed);
        Assert.False(walker.DisableWalking);
        Assert.False(plug.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PlaceTriggersWaitForTheirSideFloorAndConditions()
    {
        Build();
        GameObject talker = Off("Guard", typeof(Dialogue));
        // The trigger sits at x = 2 and expects the player from the left. Walking to x = 3 at
        // floor level y = 0 does not fire it.
        At(2, 0.5f, g => { var a = g.GetComponent<ActiveIfPAss>(); a.ComeFromLeft = true; a.Player = player; a.ObjToActive = talker; a.ComponentToActive = "Dialogue"; }, typeof(ActiveIfPAss));
        talker.GetComponent<Dialogue>().Texts.Add(new TextsClass { Text = "ایست" });
        talker.GetComponent<Dialogue>().enabled = false;
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(3.5f);
        Assert.False(talker.activeSelf);
        // Placing the player at y = 1 past the trigger activates the guard, enables its Dialogue
        // and stops walking.
        player.transform.position = new Vector3(3, 1, 0);
        Host.Run(0.2f);
        Assert.True(talker.activeSelf && talker.GetComponent<Dialogue>().enabled && walker.DisableWalking);

        GameObject cam2 = Off("Cam2"), glass = Off("Glass"), noise = Off("GlassSound"), eye = Make("RedEye", null);
        GameObject music = Make("Music", g => g.GetComponent<MusicRandom>().AudioName = "sus", typeof(MusicRandom));
        GameObject jin = At(-1, 0, g =>
        {
            var j = g.GetComponent<JinController>();
            j.Cam2 = cam2; j.MainCamera = cam; j.Player = player; j.MusicLevel = music; j.FoundKey = true;
        }, typeof(JinController));
        GameObject cup = At(-5, 0, g =>
        {
            var c = g.GetComponent<CupGlassBreake>();
            // The cup sits at x = -5 with PointX -3, so the player at x = 0 is already past it.
            // Only CupUsed is set, and the eye stays on.
            c.PointX = -3; c.BrokenGlass = glass; c.BrokenGlassSound = noise; c.RedEye = eye; c.JinCtrl = jin;
        }, typeof(CupGlassBreake));
        Host.Run(0.2f);
        Assert.True(jin.GetComponent<JinController>().CupUsed);
        Assert.True(!cam2.activeSelf && eye.activeSelf);
        // With the cup and player at x = -2 and no key yet, the glass breaks and the eye goes out,
        // but Cam2 stays off.
        cup.transform.position = new Vector3(-2, 0, 0);
        jin.GetComponent<JinController>().FoundKey = false;
        player.transform.position = new Vector3(-2, 0, 0);
        Host.Run(0.2f);
        Assert.True(glass.activeSelf && noise.activeSelf && !eye.activeSelf);
        Assert.False(cam2.activeSelf);

        // Finding the key afterwards starts the cut.
        jin.GetComponent<JinController>().FoundKey = true;
        Host.Run(0.2f);
        Assert.True(cam2.activeSelf);
        // The cut removes the Jin object, sets cutanim 5, switches off the main camera and UI,
        // sets orthographic size 1, and appends "last" to the music name.
        Assert.Null(GameObject.Find("JinController"));
        Assert.Equal(5, walker.cutanim);
        Assert.False(cam.enabled || cam.GetComponent<Type>().ShowText || cam.GetComponent<TouchPauseMenu>().enabled || cam.GetComponent<Inventory>().Showing);
        Assert.Equal(1f, cam.orthographicSize);
        Assert.Equal("suslast", music.GetComponent<MusicRandom>().AudioName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TappedFiguresActOnlyFromTheRightSideAndWhileTheirPartsExist()
    {
        Build();
        GameObject cinema = Off("Cinema"), dead = Off("Dead"), kh = Make("Kh", null);
        // The figure has separate pose numbers for each side: 3 for a tap from its left and 4 for
        // a tap from its right.
        GameObject fig = At(1.5f, 0, g => { var l = g.GetComponent<LookForOthers>(); l.Kh = kh; l.Player = player; l.CinemaObject = cinema; l.PosNumberL = 3; l.PosNumberR = 4; },
            typeof(BoxCollider2D), typeof(Animator), typeof(KillHurted), typeof(LookForOthers));
        Animator looks = fig.GetComponent<Animator>();
        // Tapped from the left with the player at x = 0, the figure only takes pose 3 and no cut
        // starts.
        Host.TapWorld(fig.transform.position);
        Host.Run(2f);
        Assert.True(walker.MidAnimation);
        Assert.False(cinema.activeSelf);
        Assert.Equal(3, looks.GetInteger("Position"));

        // The tapped figure waits until the player faces it from its right.
        player.transform.position = new Vector3(5, 0, 0);
        Host.Step();
        // From x = 5 a tap at 2.7 starts the cut. The player is set near x = 3 and the figure's
        // Position becomes 1.
        Host.TapWorld(new Vector2(2.7f, 0));
        Host.Run(2.5f);
        Assert.True(cinema.activeSelf && walker.DisableWalking);
        Assert.InRange(player.transform.position.x, 2.9f, 3f);
        Assert.Equal(1, looks.GetInteger("Position"));

        var kill = fig.GetComponent<KillHurted>();
        kill.Hurted = fig; kill.Killed = dead;
        // While Killed is destroyed, a tap leaves the figure untouched.
        Object.Destroy(dead);
        Host.Step();
        Host.TapWorld(fig.transform.position);
        Assert.True(fig.activeSelf);
        // With a live Killed object, the tap activates it and removes the figure.
        kill.Killed = dead = Off("Dead2");
        Host.TapWorld(fig.transform.position);
        Assert.True(dead.activeSelf && !fig.activeSelf);

        GameObject cam2 = Off("Cam2", typeof(Camera)), blood = Off("Blood");
        GameObject hurt = At(6, 0, g => { var h = g.GetComponent<ifTouchMeHurted>(); h.Cam2 = cam2.GetComponent<Camera>(); h.ObjectToActive = blood; h.Player = player; },
            typeof(BoxCollider2D), typeof(ifTouchMeHurted));
        // The player stands at x = 7, to the right of the hurt point at 6, so the tap does
        // nothing.
        player.transform.position = new Vector3(7, 0, 0);
        Host.TapWorld(hurt.transform.position);
        Assert.False(blood.activeSelf || cam2.activeSelf);
        // From x = 5 the tap shows the blood and Cam2, and switches off the main camera, the pause
        // menu and the inventory.
        player.transform.position = new Vector3(5, 0, 0);
        Host.TapWorld(hurt.transform.position);
        Assert.True(blood.activeSelf && cam2.activeSelf);
        Assert.False(cam.enabled || cam.GetComponent<TouchPauseMenu>().enabled || cam.GetComponent<Inventory>().Showing);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FallSceneEndsOnlyAfterBothItsCameraTimeAndItsDialogue()
    {
        Build();
        GameObject second = Off("SecondCam", typeof(Camera), typeof(CutSceneCamera), typeof(Dialogue), typeof(CameraEndScene));
        second.GetComponent<Dialogue>().Texts.Add(new TextsClass { Text = "آخ" });
        var end = second.GetComponent<CameraEndScene>();
        end.enabled = false; end.MainCamera = cam; end.Player = player;
        // Empty arrays give CameraEndScene nothing extra to switch when it finishes.
        end.ObjToActive = end.ObjToDeactive = new GameObject[0];
        GameObject fall = Make("Fall", g => { var f = g.GetComponent<CloseToFall>(); f.Player = player; f.MainCamera = cam.gameObject; f.SecondCam = second; }, typeof(CloseToFall));
        player.transform.position = new Vector3(7, 0, 0);
        Host.Step();
        // Walking from x = 7 toward 9 reaches the edge between 0.8 s and 1.3 s, and then the
        // second camera comes on.
        Host.TapWorld(new Vector2(9, 0));
        Host.Run(0.8f);
        Assert.False(second.activeSelf);
        Host.Run(0.5f);
        Assert.True(second.activeSelf);
        // During the fall, cutanim is 7 and the Animator runs at 1.2.
        Assert.Equal((7, 1.2f), (walker.cutanim, player.GetComponent<Animator>().speed));
        Assert.False(cam.enabled || cam.GetComponent<Inventory>().Showing || cam.GetComponent<TouchPauseMenu>().enabled);
        // After 13.5 s more the camera time has passed and the animator is back to normal, but the
        // scene waits for the dialogue.
        Host.Run(13.5f);
        Assert.Equal((0, 1f), (walker.cutanim, player.GetComponent<Animator>().speed));
        // A single tap finishes the one-line dialogue.
        Host.Tap(5, 5);
        Assert.True(second.GetComponent<Dialogue>().Finished);
        Host.Run(5f);
        // Five seconds after the dialogue ends the main camera is still off. It returns with its
        // UI within another 4.5 s.
        Assert.False(cam.enabled);
        Host.Run(4.5f);
        Assert.True(cam.enabled && cam.GetComponent<Inventory>().Showing && cam.GetComponent<TouchPauseMenu>().enabled);
        Assert.False(second.GetComponent<Camera>().enabled);
        // Last, the second camera and the fall trigger are deactivated.
        Host.Run(2.5f);
        Assert.False(second.activeSelf || fall.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SecurityCameraCatchesThePlayerOnlyWalkingByTheObeliskWhileThePoliceIsThere()
    {
        Build();
        GameObject cinema = Off("Cinema"), police = Make("Police1", null), obelisk = Make("Obelisk", g => g.transform.position = new Vector3(-3, 0, 0));
        Make("Cam1", g => { var f = g.GetComponent<FirstCamera>(); f.Player = player; f.Obelisk = obelisk; f.Police1 = police; f.Cinema = cinema; }, typeof(FirstCamera));
        // Walking past the obelisk at x = -3 while the police is elsewhere does not trigger the
        // catch.
        Host.TapWorld(new Vector2(-5, 0));
        Host.Run(5.5f);
        Assert.False(cinema.activeSelf);
        // With the police at x = -5 and the player standing still at -3.5, nothing happens either,
        // because the catch needs a walk.
        police.transform.position = new Vector3(-5, 0, 0);
        player.transform.position = new Vector3(-3.5f, 0, 0);
        Host.Run(0.5f);
        Assert.False(cinema.activeSelf);
        // Walking right past the obelisk now triggers it within 0.3 s. The player is snapped to x
        // = -4.966 with a scale of -0.0953, which is the mirrored pose, and Animator pose 102.
        Host.TapWorld(new Vector2(-1, 0));
        Host.Run(0.3f);
        Assert.True(cinema.activeSelf && walker.DisableWalking);
        Assert.Equal(-4.966f, player.transform.position.x);
        Assert.Equal(-0.0953f, player.transform.localScale.x, 4);
        Assert.Equal(102, player.GetComponent<Animator>().GetInteger("Position"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void HomeDoorOpensOnlyWhenThePlayerStandsAtIt()
    {
        MakeCamera(typeof(Type));
        GameObject player = Make("Player", g => g.transform.position = new Vector3(-5, 0, 0));
        GameObject open = Make("Open", null);
        open.SetActive(false);
        Make("Door", g => { var d = g.GetComponent<ifTouchHomeDoor>(); d.FoundKey = true; d.Player = player; d.HomeDoorOpen = open; },
            typeof(ifTouchHomeDoor), typeof(ObjectSimple), typeof(BoxCollider2D));
        // From x = -5 the tap on the door does not open it.
        Host.TapWorld(Vector2.zero);
        Host.Run(0.5f);
        Assert.False(open.activeSelf);
        // Standing at x = -0.3 opens the door within a second and destroys the door object.
        player.transform.position = new Vector3(-0.3f, 0, 0);
        Host.Run(1f);
        Assert.True(open.activeSelf);
        Assert.Null(GameObject.Find("Door"));
    }

    [Fact]
    public void DresserZoomReturnsToItsStartingView()
    {
        MakeCamera();
        // The zoom drives this second camera, not the one made by MakeCamera.
        Camera cam = Make("Cam", null, typeof(Camera)).GetComponent<Camera>();
        GameObject key = Make("Key", g => g.transform.position = new Vector3(1, 0, 0));
        Make("Dresser", g =>
        {
            var z = g.GetComponent<ZoomIfTouchDresser>();
            z.Cam = cam; z.Key = key; z.TargetZoom = 40; z.ZoomInSpeed = 7; z.ZoomOutSpeed = 5; z.MoveSpeed = 10; z.WaitTime = 0.1f;
        }, typeof(ZoomIfTouchDresser), typeof(BoxCollider2D));
        Host.TapWorld(Vector2.zero);
        // After 5 s the zoom in, the wait and the zoom out are done, and the field of view is back
        // in its starting range.
        Host.Run(5f);
        Assert.InRange(cam.fieldOfView, 60f, 64f);
        // The range check runs for 60 more frames to show the view settles instead of drifting.
        for (int i = 0; i < 60; i++)
        {
            Host.Step();
            Assert.InRange(cam.fieldOfView, 60f, 64f);
        }
    }

    [Fact]
    public void TheTalkAfterTheSwordComesOnlyAfterGalusTalk()
    {
        Build();
        // The "eng" language makes dialogues show TextEng, which Screen() then reads.
        PlayerPrefs.SetString("lang", "eng");
        // The sword's trigger collider needs a collider on the player.
        player.AddComponent<BoxCollider2D>();
        // Each dialogue gets one English line and starts disabled, so the test can see which
        // components switch it on.
        Dialogue Talk(GameObject g, string line) { var d = g.GetComponent<Dialogue>(); d.Texts.Add(new TextsClass { TextEng = line }); d.enabled = false; return d; }
        Dialogue galu = Talk(Make("Galu", null, typeof(Dialogue)), "Take the sword");
        GameObject after = At(4, -0.5f, g => { Talk(g, "After the sword"); var a = g.GetComponent<ActiveDialogIfPass>(); a.ComeFromLeft = true; a.Player = player; a.enabled = false; },
            typeof(Dialogue), typeof(ActiveDialogIfPass));
        GameObject sword = At(2, 0, g =>
        {
            Talk(g, "The sword");
            g.GetComponent<BoxCollider2D>().isTrigger = true;
            g.GetComponent<ObjectSimple>().objectDescription.Add(new objectDescriptClass { itemDesc = "شمشیر" });
            var s = g.GetComponent<SwordSceneStarter>(); s.GaluDialog = galu.gameObject; s.Player = player; s.DialogAfter = after;
        }, typeof(BoxCollider2D), typeof(ObjectSimple), typeof(Dialogue), typeof(SwordSceneStarter));
        // Before Galu has talked, walking past the sword and the after point at x = 4 enables
        // neither dialogue.
        Host.TapWorld(new Vector2(5, 0));
        Host.Run(6f);
        Assert.True(player.transform.position.x > 4.5f);
        Assert.False(sword.GetComponent<Dialogue>().enabled || after.GetComponent<Dialogue>().enabled);

        // Walking left lets Galu's enabled dialogue run to the end.
        galu.enabled = true;
        Host.TapWorld(new Vector2(-1, 0));
        Host.Run(7f);
        // Finishing Galu's talk enables the sword dialogue and arms ActiveDialogIfPass, but the
        // after dialogue still waits for the player to pass.
        Assert.True(galu.Finished && sword.GetComponent<Dialogue>().enabled && after.GetComponent<ActiveDialogIfPass>().enabled);
        Assert.False(after.GetComponent<Dialogue>().enabled);
        // Passing x = 4 from the left now shows the after line, and the player still reaches past
        // 4.5.
        Host.TapWorld(new Vector2(5, 0));
        Host.Run(6f);
        Assert.Contains("After the sword", Screen());
        Assert.True(player.transform.position.x > 4.5f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AWayIsChosenByATapOnItsBoxAndContinueGoesOn()
    {
        Build();
        GameObject chooser = Make("Chooser", null);
        // ChooseWay uses a 3D BoxCollider, so the tap has to hit a 3D collider.
        GameObject way = At(2, 0, g => { var c = g.GetComponent<ChooseWay>(); c.Player = player; c.UiChoser = chooser; }, typeof(BoxCollider), typeof(ChooseWay));
        Host.TapWorld(new Vector2(2, 0));
        Host.Run(0.3f);
        // The tap on the box sets pose 391 and stops walking until Continue arrives.
        Assert.Equal(391, player.GetComponent<Animator>().GetInteger("Position"));
        Assert.True(walker.DisableWalking);
        way.SendMessage("Continue");
        // After Continue, pose 393 is set and both the box collider and the choice UI are switched
        // off.
        Host.Run(1.2f);
        Assert.Equal(393, player.GetComponent<Animator>().GetInteger("Position"));
        Assert.False(way.GetComponent<Collider>().enabled || chooser.activeSelf);
        Assert.Empty(Host.Errors);
    }
}
