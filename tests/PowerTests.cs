/*
 * Builds the lab power puzzles from plain objects and checks their outcomes through activeSelf,
 * played sounds and values. ElectricityControl watches LabFuse and FuseFake to switch darkness,
 * lamps and the laser. PompKey starts the pump only when it has power, from PompFuse or the flag,
 * and both empty capsules are active. SinaPassUv sets the password sprite's alpha from which lamp
 * keys are on. Beamer drains an energy bar while the mouse is held on it. Off creates objects
 * inactive and Make creates them active.
 */
using UnityEngine;
using Xunit;

public class PowerTests : GameTest
{
    [Fact]
    public void TakingTheFuseCutsThePowerAndTheTorchLightsTheWayUntilItIsBack()
    {
        MakeCamera(typeof(TouchPauseMenu));
        // These start inactive so that their activation can only come from the power logic.
        GameObject darkness = Off("Darkness"), torch = Off("TorchLight"), dark = Off("TorchDark"), fake = Off("FuseFake"), laser = Off("Laser");
        GameObject fuse = Make("LabFuse", null), lamp = Make("Lamp", null), before = Make("Before", null), caps1 = Make("Caps1", null), caps2 = Make("Caps2", null);
        GameObject player = Make("Player", g =>
        {
            var f = g.GetComponent<FlashLight>();
            f.UseTorchAbility = true; f.UseTorchIcon = Tex("torch"); f.NoTorchIcon = Tex("notorch");
            f.Darkness = darkness; f.TorchLight = torch; f.TorchDark = dark;
        }, typeof(PointGo2), typeof(FlashLight));
        Make("Power", g =>
        {
            var e = g.GetComponent<ElectricityControl>();
            e.Player = player; e.LabFuse = fuse; e.FuseFake = fake; e.CapsFull1 = caps1; e.CapsFull2 = caps2;
            e.ArashLaser = laser; e.ArashBefore = before; e.ObjToActive = new[] { lamp };
        }, typeof(ElectricityControl));
        // With the fuse present the room stays lit.
        Host.Run(0.5f);
        Assert.False(darkness.activeSelf);
        // Destroying LabFuse is what triggers the power cut.
        Object.Destroy(fuse);
        Host.Run(0.5f);
        Assert.Contains("powerdown", AudioController.Played);
        Assert.True(darkness.activeSelf && dark.activeSelf);
        Assert.False(lamp.activeSelf);
        // Darkness also blocks walking until the torch is switched on.
        Assert.True(player.GetComponent<PointGo2>().DisableWalking);
        // The icon is clicked by its texture name, the UseTorchIcon given to FlashLight.
        Host.Click("torch");
        Assert.True(torch.activeSelf);
        Assert.False(player.GetComponent<PointGo2>().DisableWalking);
        Assert.Contains("torchkey", AudioController.Played);
        // Activating FuseFake restores power: the lamp comes back, darkness goes, and the laser
        // replaces the before object.
        fake.SetActive(true);
        Host.Run(0.5f);
        Assert.True(lamp.activeSelf);
        Assert.False(darkness.activeSelf);
        Assert.True(laser.activeSelf);
        Assert.False(before.activeSelf);
    }

    [Fact]
    public void ThePumpStartsOnlyWithItsFuseAndEmptyCapsules()
    {
        MakeCamera();
        GameObject player = Make("Player", g => g.transform.position = new Vector3(-0.3f, 0, 0), typeof(PointGo2));
        player.GetComponent<PointGo2>().MidAnimation = true;
        GameObject pomp = Off("Pomp"), lampOn = Off("LampOn"), lampOff = Make("LampOff", null), caps = Make("Caps", null);
        // Key builds a PompKey with caps as the first empty capsule and the given object as the
        // second, so passing an inactive one sets up the missing-capsule case.
        PompKey Key(GameObject caps2) => Make("Key", g =>
        {
            var k = g.GetComponent<PompKey>();
            k.Player = player.transform; k.Pomp = pomp; k.AnimName = "Denied"; k.EmptyCaps1 = caps; k.EmptyCaps2 = caps2; k.LampOn = lampOn; k.LampOff = lampOff;
        }, typeof(BoxCollider2D), typeof(Animation), typeof(PompKey)).GetComponent<PompKey>();
        PompKey key = Key(caps);
        Host.Run(0.5f);
        // A PompFuse pointing at the key supplies power; within two seconds LampOn is active and
        // the beep has played.
        Make("Fuse", g => g.GetComponent<PompFuse>().Pomp = key.gameObject, typeof(PompFuse));
        Host.Run(2f);
        Assert.True(lampOn.activeSelf);
        Assert.Contains("LampBeep", AudioController.Played);
        Host.TapWorld(Vector2.zero);
        Host.Run(0.5f);
        Assert.True(pomp.activeSelf);

        pomp.SetActive(false);
        // The first key is destroyed so the next tap reaches only the new one.
        Object.Destroy(key.gameObject);
        // Power is set directly, but the second capsule is inactive, so the tap plays Denied
        // instead of starting the pump.
        PompKey noCaps = Key(Off("Caps2"));
        noCaps.PompHasPower = true;
        Host.Run(0.5f);
        Host.TapWorld(Vector2.zero);
        Host.Run(0.5f);
        Assert.Equal("Denied", noCaps.GetComponent<Animation>().Playing);
        Assert.False(pomp.activeSelf);
    }

    [Fact]
    public void UvLampShowsThePasswordAndTheBeamerRunsOutOfEnergy()
    {
        MakeCamera();
        // Two LampKey objects at x=-3 and x=3 can be tapped separately.
        GameObject Key(float x) => Make("Key", g => g.transform.position = new Vector3(x, 0, 0), typeof(BoxCollider2D), typeof(LampKey));
        GameObject lampKey = Key(-3), uvKey = Key(3);
        GameObject bulb = Off("Bulb");
        SpriteRenderer pass = Make("Pass", g => { var s = g.GetComponent<SinaPassUv>(); s.Lamp = lampKey; s.UvLamp = uvKey; }, typeof(SpriteRenderer), typeof(SinaPassUv)).GetComponent<SpriteRenderer>();
        Host.Run(0.2f);
        // With neither key powered, the password sprite's alpha is 0.03.
        Assert.Equal(0.03f, pass.color.a);
        // LampOk activates Obj1ToActive by the time Make returns, with no step needed.
        Make("LampOk", g => { g.GetComponent<LampOk>().Keyy = lampKey; g.GetComponent<LampOk>().Obj1ToActive = bulb; }, typeof(LampOk));
        Assert.True(bulb.activeSelf);
        // With only the plain lamp's key powered, tapping both keys raises the alpha to 0.3.
        Host.TapWorld(new Vector2(-3, 0));
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(0.2f);
        Assert.Equal(0.3f, pass.color.a);
        // Once the UV key is powered and tapped again, the alpha becomes 0.
        Make("UvOk", g => g.GetComponent<LampOk>().Keyy = uvKey, typeof(LampOk));
        Host.TapWorld(new Vector2(3, 0));
        Host.Run(0.2f);
        Assert.Equal(0f, pass.color.a);

        GameObject beam = Off("Beam"), reset = Off("Reset"), energy = Make("Energy", null);
        Make("Beamer", g =>
        {
            g.transform.position = new Vector3(0, -3, 0);
            var b = g.GetComponent<Beamer>();
            b.Beam = beam; b.Energy = energy; b.SucessBtn = Off("Success"); b.ResetButton = reset; b.speed = 0.5f;
        }, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Beamer));
        // The mouse is placed on the beamer's screen position and held down across all following
        // frames.
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(0, -3, 0));
        Input.SetMouseButton(0, true);
        Host.Run(1f);
        Assert.True(beam.activeSelf);
        Assert.Contains("hidrolik", AudioController.Played);
        // After one second at speed 0.5 the energy bar's y scale is 0.5, compared to one decimal
        // place.
        Assert.Equal(0.5f, energy.transform.localScale.y, 1);
        // By 2.1 seconds the energy is used up: the beam goes off, the reset button appears and
        // error2 plays.
        Host.Run(1.1f);
        Assert.True(reset.activeSelf);
        Assert.False(beam.activeSelf);
        Assert.Contains("error2", AudioController.Played);
    }

    [Fact]
    public void PumpKeyPressedTooEarlyStillStartsThePumpLater()
    {
        GameObject player = Make("Player", g => { g.transform.position = new Vector3(0.3f, 0, 0); var p = g.GetComponent<PointGo2>(); p.MidAnimation = p.FacingRight = true; }, typeof(PointGo2));
        GameObject pomp = Make("Pomp", null), caps2 = Make("Caps2", null);
        pomp.SetActive(false);
        caps2.SetActive(false);
        var key = Make("Key", g =>
        {
            var k = g.GetComponent<PompKey>();
            k.Player = player.transform; k.Pomp = pomp; k.PompHasPower = true; k.AnimName = "press";
            k.EmptyCaps1 = Make("Caps1", null); k.EmptyCaps2 = caps2; k.LampOff = Make("Off", null); k.LampOn = Make("On", null);
        }, typeof(PompKey), typeof(Animation)).GetComponent<PompKey>();
        // OnMouseDown is a coroutine, so it is started directly instead of through a tap.
        key.StartCoroutine(key.OnMouseDown());
        Host.Run(0.5f);
        // Caps2 is inactive, so this press does not start the pump.
        Assert.False(pomp.activeSelf);
        caps2.SetActive(true);
        // A second press after the capsule appears does start it.
        key.StartCoroutine(key.OnMouseDown());
        Host.Run(0.5f);
        Assert.True(pomp.activeSelf);
    }
}
