/*
 * Exercises the movement, colour and visibility effects by building small scenes and advancing
 * them with Host.Run and Host.Step before checking positions, colours and active states. The test
 * objects are built with the GameTest Make, Prefab and MakeCamera helpers, plus the local Sprite
 * helper, so every field is set before the object activates. The movers must keep their rate after
 * they leave view and come back. The colour tests expect the tint and the sorting layer to come
 * from the object named ColorController. The last test expects the lamp, mirror and background to
 * react only while the camera sees them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void MoversKeepTheirSpeedEachTimeTheyComeIntoView()
    {
        MakeCamera();
        // Limits of ±3 and speed 1 are set inside Make's setup, so the mover starts with them
        // already in place.
        var across = Make("Across", g => { var m = g.GetComponent<MoveBackAndForth>(); m.LeftLimit = -3; m.RightLimit = 3; m.Speed = 1; }, typeof(MoveBackAndForth), typeof(SpriteRenderer));
        var down = Make("Down", g => { var m = g.GetComponent<MoveUpDown>(); m.DownLimit = -3; m.UpLimit = 3; m.DownSpeed = 1; }, typeof(MoveUpDown), typeof(SpriteRenderer));
        // Half a second of movement first, so the mover is mid-path when it leaves view.
        Host.Run(0.5f);
        // Hiding every renderer for one step and then showing it again stands for leaving view and
        // coming back; the speed is measured only after this.
        foreach (var g in new[] { across, down }) g.GetComponent<SpriteRenderer>().enabled = false;
        Host.Step();
        foreach (var g in new[] { across, down }) g.GetComponent<SpriteRenderer>().enabled = true;
        Host.Step();
        Vector3 a = across.transform.position, d = down.transform.position;
        Host.Run(1f);
        // At speed 1 for one second, the x change must lie between -1.1 and -0.9, so the mover is
        // heading left at about one unit a second.
        Assert.InRange(across.transform.position.x - a.x, -1.1f, -0.9f);
        // The vertical mover is expected to cover about 0.3 units downward in that second, so this
        // check pins the rate it keeps, not the DownSpeed value itself.
        Assert.InRange(down.transform.position.y - d.y, -0.32f, -0.28f);

        // Deactivating the whole object is the second way of leaving view, and the same
        // one-unit-a-second leftward rate must hold afterwards.
        across.SetActive(false);
        Host.Step();
        across.SetActive(true);
        Host.Step();
        a = across.transform.position;
        Host.Run(1f);
        Assert.InRange(across.transform.position.x - a.x, -1.1f, -0.9f);
    }

    [Fact]
    public void ShakersRunOneLoopFromTheStart()
    {
        // A fixed seed makes the ShakyMove offsets repeat the same way on every run.
        Random.InitState(7);
        var spin = Make("Spin", g => g.GetComponent<RotateSimple>().RotateSpeed = 1, typeof(RotateSimple));
        var shake = Make("Shake", null, typeof(ShakyMove));
        Host.Run(0.5f);
        // With RotateSpeed 1, half a second leaves z between 343 and 346 degrees, which is a turn
        // of about 14 to 17 degrees in the negative direction.
        Assert.InRange(spin.transform.eulerAngles.z, 343f, 346f);
        // The y offset is checked on each of 90 single steps, so no frame may leave the range -1
        // to 1.
        for (int i = 0; i < 90; i++)
        {
            Host.Step();
            Assert.InRange(shake.transform.position.y, -1f, 1f);
        }
    }

    [Fact]
    public void GetColorTakesTheRoomLayerButLeavesTheFrontAndBackSprites()
    {
        // The only source of the layer is the object named ColorController, whose sorting layer is
        // Room.
        Make("ColorController", g => g.GetComponent<SpriteRenderer>().sortingLayerName = "Room", typeof(SpriteRenderer));
        GameObject body = Make("Body", null);
        // Creates a child sprite of body with the given sorting order.
        SpriteRenderer Part(int order) { return Make("Part", g => { g.transform.SetParent(body.transform, false); g.GetComponent<SpriteRenderer>().sortingOrder = order; }, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>(); }
        // The part at order 0 must take the Room layer, while the part at order 20 must keep the
        // Default layer.
        SpriteRenderer part = Part(0), front = Part(20);
        // GetColor is added after the children exist, so they are already under body when it first
        // runs.
        body.AddComponent<GetColor>();
        Host.Step();
        Assert.Equal("Room", part.sortingLayerName);
        Assert.Equal("Default", front.sortingLayerName);
    }

    /// <summary>
    /// Builds a sprite placed and parented before activation, with any extra components listed in
    /// more, and returns its renderer.
    /// </summary>
    static SpriteRenderer Sprite(string name, Vector3 at, Transform parent = null, params System.Type[] more)
    {
        // Concat keeps SpriteRenderer first, ahead of the extra component types.
        return Make(name, g => { g.transform.position = at; g.transform.parent = parent; }, new[] { typeof(SpriteRenderer) }.Concat(more).ToArray()).GetComponent<SpriteRenderer>();
    }

    [Fact]
    public void SpritesTakeTheRoomsColourAndTheTvGoesDarkWithIt()
    {
        var dusk = new Color(0.5f, 0.4f, 0.3f, 1);
        Make("ColorController", g => { var s = g.GetComponent<SpriteRenderer>(); s.color = dusk; s.sortingLayerName = "Room"; }, typeof(SpriteRenderer));
        // There are two floor-tagged sprites, a far one at x 9 and a near one at x 1 that is red.
        // The guest at the origin is expected to take the nearer one's colour.
        Make("Far", g => { g.tag = "floor"; g.transform.position = new Vector3(9, 0, 0); }, typeof(SpriteRenderer));
        Make("Near", g => { g.tag = "floor"; g.transform.position = new Vector3(1, 0, 0); g.GetComponent<SpriteRenderer>().color = Color.red; }, typeof(SpriteRenderer));
        // Except names the child Glow, which keeps its white colour but still takes the Room
        // layer, as checked at 85 and 86.
        GameObject table = Make("Table", g => g.GetComponent<GetColor>().Except = "Glow", typeof(GetColor));
        SpriteRenderer leg = Sprite("Leg", Vector3.zero, table.transform), glow = Sprite("Glow", Vector3.zero, table.transform);
        GameObject guest = Make("Guest", null);
        SpriteRenderer face = Sprite("Face", Vector3.zero, guest.transform), eye = Sprite("Eye", Vector3.zero, guest.transform);
        // Half alpha on face is kept, so red from the near floor gives (1, 0, 0, 0.5) at 87.
        face.color = new Color(1, 1, 1, 0.5f);
        guest.AddComponent<GetColorRoom>();
        SpriteRenderer cameraColor = Sprite("CameraColor", Vector3.zero);
        GameObject tvLight = Sprite("TvLight", Vector3.zero).gameObject, tvScreen = Make("TvScreen", null);
        Make("Tv", g => { var t = g.GetComponent<TvChannels>(); t.TvLight = tvLight; t.TvScreen = tvScreen; t.CameraColor = cameraColor.gameObject; }, typeof(TvChannels));
        // The colour is set after the Tv is made, so the first step copies blue at half alpha to
        // the TV light.
        cameraColor.color = new Color(0, 0, 1, 0.5f);
        Host.Step();
        Assert.Equal(dusk, leg.color);
        Assert.Equal(Color.white, glow.color);
        Assert.Equal("Room", glow.sortingLayerName);
        Assert.Equal(new Color(1, 0, 0, 0.5f), face.color);
        Assert.Equal(Color.white, eye.color);
        Assert.Equal(cameraColor.color, tvLight.GetComponent<SpriteRenderer>().color);
        // A clear camera colour is expected to switch off both the TV light and the TV screen on
        // the next step.
        cameraColor.color = Color.clear;
        Host.Step();
        Assert.False(tvLight.activeSelf || tvScreen.activeSelf);
    }

    [Fact]
    public void ThingsMoveWhileSeenAndDropsSplash()
    {
        Camera cam = MakeCamera();
        GameObject player = Make("Player", g => g.transform.position = new Vector3(2, 0, 0));
        GameObject lightOn = Make("Light", null);
        // The lamp at (1, 1) is in view of the camera at the origin, so one step turns lightOn on.
        SpriteRenderer lamp = Sprite("Lamp", new Vector3(1, 1, 0), null, typeof(LightActive));
        lamp.GetComponent<LightActive>().ToActive = lightOn;
        SpriteRenderer mirror = Sprite("Mirror", new Vector3(0, 2, 0), null, typeof(InMirror));
        mirror.GetComponent<InMirror>().Player = player;
        SpriteRenderer bg = Sprite("Bg", new Vector3(65, 0, 0), null, typeof(BgMove));
        bg.GetComponent<BgMove>().speed = -2;
        // Prefab keeps the drop under an inactive holder, so only the spawned clones run. Tap and
        // Sink share y -3, so a drop meets the trigger at once.
        GameObject drop = Prefab("Drop", g => { g.tag = "drop"; g.GetComponent<BoxCollider2D>().isTrigger = true; }, typeof(BoxCollider2D));
        GameObject splash = Prefab("Splash", null);
        Make("Tap", g => { g.transform.position = new Vector3(0, -3, 0); g.GetComponent<DropMaker>().DropPrefab = drop.transform; }, typeof(DropMaker));
        Make("Sink", g => { g.transform.position = new Vector3(0, -3, 0); g.GetComponent<DropSplash>().SplashPrefab = splash.transform; }, typeof(BoxCollider2D), typeof(DropSplash));
        Host.Step();
        Assert.True(lightOn.activeSelf);
        Host.Run(0.2f);
        // With the player at x 2, the mirror is expected at x 1.8 after 0.2 seconds.
        Assert.Equal(1.8f, mirror.transform.position.x, 3);
        Assert.NotNull(GameObject.Find("Splash(Clone)"));
        Assert.Null(GameObject.Find("Drop(Clone)"));
        // Moving the camera to x 40 takes the lamp and the mirror out of view.
        cam.transform.position = new Vector3(40, 0, 0);
        Host.Step();
        player.transform.position = new Vector3(5, 0, 0);
        Host.Run(1f);
        Assert.False(lightOn.activeSelf);
        // The mirror stays at x 1.8 even though the player moved to x 5, because it is no longer
        // seen.
        Assert.Equal(1.8f, mirror.transform.position.x, 3);
        // Assert.False on a destroyed UnityEngine.Object passes through Unity's bool operator, so
        // this checks that the background at x 65 was destroyed.
        Assert.False(bg);
    }
}
