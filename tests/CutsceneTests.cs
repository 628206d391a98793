/*
 * Plays whole cutscene flows on a small scene: a player with PointGo2 that the tests move by
 * tapping world points, and a main camera carrying CameraFollow, Inventory, Type and
 * TouchPauseMenu. Cutscene objects take the camera and walking away, then hand them back. Build
 * fills the shared fields player, walker and cam, so it must run first in each test that uses
 * them. Say loads dialogue lines into a disabled Dialogue, and TapAway advances a shown line. The
 * tests step time with Host.Run and Host.Step, then check transforms, component flags, drawn
 * textures and labels, and Host.Errors.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CutsceneTests : GameTest
{
    GameObject player;
    PointGo2 walker;
    Camera cam;

    /// <summary>
    /// English is chosen through the "lang" preference. The main camera sits at z -10 following the
    /// player, and Inventory starts Showing, so a test can see a cutscene turn it off and back on.
    /// </summary>
    void Build()
    {
        PlayerPrefs.SetString("lang", "eng");
        player = Make("Player", null, typeof(Animator), typeof(PointGo2));
        walker = player.GetComponent<PointGo2>();
        cam = MakeCamera(typeof(CameraFollow), typeof(Inventory), typeof(Type), typeof(TouchPauseMenu));
        cam.transform.position = new Vector3(0, 0, -10);
        cam.GetComponent<CameraFollow>().target = player.transform;
        cam.GetComponent<Inventory>().Showing = true;
        walker.MainCamera = cam.transform;
    }

    /// <summary>
    /// The Dialogue is disabled before lines are added, so nothing shows until the test or a
    /// cutscene enables it. Both texts get the same string, so the shown line does not depend on
    /// the language.
    /// </summary>
    static void Say(Dialogue d, params string[] lines)
    {
        d.enabled = false;
        foreach (string l in lines) d.Texts.Add(new TextsClass { Text = l, TextEng = l });
    }

    /// <summary>
    /// Taps one fixed screen point; the tests use it only to advance or dismiss dialogue.
    /// </summary>
    void TapAway() { Host.Tap(5, 5); }

    [Fact]
    public void WalkingIntoACutsceneHandsTheScreenToItsCameraAndItsDialogueEndGivesControlBack()
    {
        Build();
        // The cinema camera starts inactive. Its one shot runs to EndTime 40, moving toward x 5, y
        // 1 and zooming toward size 2.
        GameObject cinema = Off("CinemaObjects", typeof(Camera), typeof(CutSceneCamera));
        cinema.GetComponent<CutSceneCamera>().Cinematic.Add(new CameraClass { EndTime = 40, XPosition = 5, YPosition = 1, MoveSpeed = 2, targetZoom = 2, ZoomSpeed = 2 });
        // PlayerCinema marks where the player is put when the cutscene ends; the test later
        // expects exactly (9, 0.5, 0).
        GameObject spot = Make("PlayerCinema", g => g.transform.position = new Vector3(9, 0.5f, 0));
        GameObject after = Off("Door");
        GameObject cut = Make("Cutscene", g =>
        {
            g.transform.position = new Vector3(2, 0, 0);
            var c = g.GetComponent<CinematicCTRL>();
            c.ComeFromLeft = true; c.Player = player; c.MainCamera = cam.gameObject; c.CinemaObjects = cinema;
            c.PlayerCinema = spot; c.AnimPosNumber = 4; c.fadeOutTexture = Tex("black"); c.ObjToActive = after;
            Say(g.GetComponent<Dialogue>(), "Who is there?", "Only the wind.");
        }, typeof(Animator), typeof(Dialogue), typeof(CinematicCTRL));
        Host.Step();

        // Tapping x 4 sends the player right toward the cutscene at x 2, which is entered from the
        // left. After 1.5 s walking is still allowed and no black fade is drawn.
        Host.TapWorld(new Vector2(4, 0));
        Host.Run(1.5f);
        Assert.False(walker.DisableWalking);
        Assert.DoesNotContain("black", Screen());
        // A second later the cutscene has taken over: walking is off and not animated, and the
        // player is parked at y -100, far outside the camera's view. The main camera and its
        // inventory, pause menu and follow are all off.
        Host.Run(1f);
        Assert.True(walker.DisableWalking && !walker.AnimBool);
        Assert.Equal(-100f, player.transform.position.y);
        Assert.False(cam.GetComponent<Inventory>().Showing || cam.GetComponent<TouchPauseMenu>().enabled || cam.GetComponent<CameraFollow>().enabled || cam.enabled);
        Assert.True(cinema.activeSelf);
        Assert.Equal(4, cut.GetComponent<Animator>().GetInteger("Position"));
        Assert.Contains("black", Screen());
        Host.Run(2f);
        // After two more seconds the cinema camera has moved past x 2 toward its shot's x 5, and
        // zoomed from the default size 5 to below 4, toward targetZoom 2.
        Assert.True(cinema.transform.position.x > 2 && cinema.GetComponent<Camera>().orthographicSize < 4);

        cut.GetComponent<Dialogue>().enabled = true; // as the cutscene's clip does
        Host.Step();
        Assert.Contains("Who is there?", Screen());
        TapAway();
        Assert.Contains("Only the wind.", Screen());
        TapAway();
        // Control is not handed back at once: walking is still disabled 0.3 s after the last tap
        // and free 0.8 s after it.
        Host.Run(0.3f);
        Assert.True(walker.DisableWalking);
        Host.Run(0.5f);
        Assert.False(walker.DisableWalking);
        Assert.Equal(new Vector3(9, 0.5f, 0), player.transform.position);
        Assert.Equal((9f, 0.5f), (cam.transform.position.x, cam.transform.position.y));
        Assert.True(cam.enabled && cam.GetComponent<Inventory>().Showing && cam.GetComponent<TouchPauseMenu>().enabled && cam.GetComponent<CameraFollow>().enabled);
        Assert.False(cinema.activeSelf);
        Assert.True(after.activeSelf);
        // The cutscene object itself is switched off only after a further 1.6 s.
        Host.Run(1.6f);
        Assert.False(cut.activeSelf);
        // Tapping x 7 from the end spot at x 9 shows walking works again: within a second the
        // player has moved left past 8.5.
        Host.TapWorld(new Vector2(7, 0.5f));
        Host.Run(1f);
        Assert.True(player.transform.position.x < 8.5f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CinemaCameraStartsItsDialogueAfterItsWaitAndItsEndGivesBackCameraMenuTextItemsAndWalking()
    {
        Build();
        // Sets the state a running cutscene would leave: walking off, cutanim 3, and the main
        // camera, text, inventory and pause menu off. CinematicCtrlSimple is expected to restore
        // each of them.
        walker.DisableWalking = true;
        walker.cutanim = 3;
        cam.enabled = false;
        cam.GetComponent<Type>().ShowText = cam.GetComponent<Inventory>().Showing = cam.GetComponent<TouchPauseMenu>().enabled = false;
        GameObject shown = Off("Shown"), hidden = Make("Hidden", null);
        GameObject cinema = Make("CinemaCam", g =>
        {
            var c = g.GetComponent<CinematicCtrlSimple>();
            c.WaitTime = 1; c.Player = player; c.MainCamera = cam; c.CinemaCam = g; c.HidePlayer = true;
            c.ObjToActive = new[] { shown }; c.ObjToDeactive = new[] { hidden };
            Say(g.GetComponent<Dialogue>(), "Wake up.");
        }, typeof(Camera), typeof(Dialogue), typeof(CinematicCtrlSimple));
        Host.Step();
        // A tap before the one-second WaitTime shows nothing, so the dialogue starts only after
        // the wait.
        TapAway();
        Assert.DoesNotContain("Wake up.", Screen());
        Host.Run(1f);
        Assert.Contains("Wake up.", Screen());
        TapAway();
        Assert.DoesNotContain("Wake up.", Screen());
        // Restoration is delayed: 1.7 s after the last line the main camera is still off, and by 2
        // s it is back.
        Host.Run(1.7f);
        Assert.False(cam.enabled);
        Host.Run(0.3f);
        Assert.True(cam.enabled && cam.GetComponent<TouchPauseMenu>().enabled && cam.GetComponent<Type>().ShowText && cam.GetComponent<Inventory>().Showing);
        Assert.False(cinema.GetComponent<Camera>().enabled);
        Assert.Equal(0, walker.cutanim);
        Assert.False(walker.DisableWalking);
        Assert.Equal(3f, player.transform.position.y);
        Assert.True(shown.activeSelf && !hidden.activeSelf);
        // The cinema object switches itself off two seconds after control returns.
        Host.Run(2f);
        Assert.False(cinema.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LevelEndingCutsceneHoldsThePlayerAndLoadsItsLevelOnceTheSoundHasFaded()
    {
        Build();
        // The cinema camera starts inactive with its follow turned off; the cutscene is expected
        // to activate it and turn the follow on.
        GameObject cinema = Off("CinemaCam", typeof(Camera), typeof(CameraFollow));
        cinema.GetComponent<CameraFollow>().target = player.transform;
        cinema.GetComponent<CameraFollow>().enabled = false;
        GameObject end = Make("End", g =>
        {
            var c = g.GetComponent<CinematicControlFull>();
            c.Player = player; c.MainCam = cam.gameObject; c.CinemaCam = cinema; c.HideInventory = true;
            // The asserts trace these values: PlayerXEnd 7 puts the player at x 7, FaceChange
            // makes its localScale.x -1, and AnimNumber 12 becomes the animator's Position.
            c.FaceChange = true; c.PlayerXEnd = 7; c.AnimNumber = 12; c.EndScenebool = true; c.LevelToGo = "Episode02";
        }, typeof(BoxCollider), typeof(CinematicControlFull));
        // The cutscene starts within 0.3 s with no tap, and its BoxCollider is expected to be
        // disabled once it has started.
        Host.Run(0.3f);
        Assert.Equal(12, player.GetComponent<Animator>().GetInteger("Position"));
        Assert.True(walker.DisableWalking);
        Assert.Equal(new Vector3(7, 0, 0), player.transform.position);
        Assert.Equal(-1f, player.transform.localScale.x);
        Assert.False(cam.GetComponent<Inventory>().Showing || cam.GetComponent<CameraFollow>().enabled || cam.GetComponent<TouchPauseMenu>().enabled || cam.GetComponent<Type>().ShowText);
        Assert.True(cinema.activeSelf && cinema.GetComponent<CameraFollow>().enabled);
        Assert.False(end.GetComponent<BoxCollider>().enabled);

        end.SendMessage("FadeAudio"); // its clip's last event
        // Half a second after FadeAudio the listener volume is partway down and no scene has
        // loaded. After 1.5 s in all, Episode02 has loaded exactly once.
        Host.Run(0.5f);
        Assert.InRange(AudioListener.volume, 0.01f, 0.9f);
        Assert.Empty(Application.LoadedScenes);
        Host.Run(1f);
        Assert.Equal(new[] { "Episode02" }, Application.LoadedScenes);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CutsceneActorsFollowTheirTimedStepsAndCinemaObjectsHoldThePlayerWhileActive()
    {
        Build();
        GameObject actor = Make("Fonos", g => g.GetComponent<CutSceneAnim>().Cinematic = new List<animClass>
        {
            new animClass { EndTime = 4, AnimName = "Walk", SpeedAnim = 1.5f, XPosition = 2, MoveSpeed = 2, XScale = 1, YScale = 1 },
            new animClass { StartTime = 4, EndTime = 8, AnimName = "Sit", SpeedAnim = 1, XPosition = 2, XScale = 1, YScale = 1 },
        }, typeof(Animator), typeof(CutSceneAnim));
        actor.GetComponent<CutSceneAnim>().Move = true;
        Animator anim = actor.GetComponent<Animator>();
        Host.Run(0.5f);
        Assert.Equal(("Walk", 1.5f), (anim.State, anim.speed));
        // At MoveSpeed 2, half a second covers about 1 unit, so a position between 0.5 and 1.5
        // shows the actor moves gradually rather than jumping to x 2.
        Assert.InRange(actor.transform.position.x, 0.5f, 1.5f);
        Assert.False(anim.GetBool("Stop"));
        Host.Run(1f);
        // By 1.5 s in all the actor has reached x 2, stays there and sets the Stop bool.
        Assert.Equal(2f, actor.transform.position.x);
        Assert.True(anim.GetBool("Stop"));
        Host.Run(0.6f);
        Assert.Equal(("Sit", 1f), (anim.State, anim.speed));

        // While its object is active, DisableEnableForCinemaCamera takes walking and the camera's
        // menus away. ObjectPositionSetter places the given object at (4, -1) with x scale -0.1
        // and animator Position 102.
        GameObject cinema = Off("Cinema", typeof(DisableEnableForCinemaCamera), typeof(ObjectPositionSetter));
        var hold = cinema.GetComponent<DisableEnableForCinemaCamera>();
        hold.Player = player; hold.MainCam = cam.gameObject;
        var place = cinema.GetComponent<ObjectPositionSetter>();
        place.Obj = player; place.xx = 4; place.yy = -1; place.XxScale = -0.1f; place.ChangeAnimPos = true; place.PositionNumber = 102;
        cam.GetComponent<Type>().ShowText = true;
        // Activating the object and stepping one frame applies both scripts.
        cinema.SetActive(true);
        Host.Step();
        Assert.True(walker.DisableWalking);
        Assert.False(cam.GetComponent<Inventory>().Showing || cam.GetComponent<TouchPauseMenu>().enabled || cam.GetComponent<Type>().ShowText);
        Assert.Equal(new Vector3(4, -1, 0), player.transform.position);
        Assert.Equal(-0.1f, player.transform.localScale.x);
        Assert.Equal(102, player.GetComponent<Animator>().GetInteger("Position"));
        // Deactivating gives everything back with no Step in between.
        cinema.SetActive(false);
        Assert.False(walker.DisableWalking);
        Assert.True(cam.GetComponent<Inventory>().Showing && cam.GetComponent<TouchPauseMenu>().enabled && cam.GetComponent<Type>().ShowText);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CutsceneCamerasWithFadeInClearTheirBlackOverlay()
    {
        var end = Make("End", null, typeof(CameraEndScene)).GetComponent<CameraEndScene>();
        var simple = Make("Simple", null, typeof(CameraSimpleScene)).GetComponent<CameraSimpleScene>();
        var cinema = Make("Cinema", null, typeof(CinematicCtrlSimple)).GetComponent<CinematicCtrlSimple>();
        // Three cutscene camera scripts use FadeIn with a 10 s wait. Within 1.5 s exactly three
        // fully transparent textures are drawn, so the black overlays clear well before the wait
        // ends.
        end.FadeIn = simple.FadeIn = cinema.FadeIn = true;
        end.WaitTime = simple.WaitTime = cinema.WaitTime = 10;
        Host.Run(1.5f);
        Assert.Equal(3, Host.Drawn.Count(d => d.Kind == "Texture" && d.Color.a == 0));
    }
}
