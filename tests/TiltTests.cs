/*
 * Checks two tilt-driven controllers by setting Input.acceleration before each stretch of
 * simulated time. TransformMachine moves its Line by tilt and drives the Laser only while the line
 * is within Distance of GreenArea. A tap stops the beam, and another Beaming run finishes the
 * machine. KhMove ignores tilt until its icon is clicked, after which the camera follows it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TiltTests : GameTest
{
    [Fact]
    public void TiltHoldsTheLineInTheGreenAndDrivesTheLaserHome()
    {
        MakeCamera();
        GameObject line = Make("Line", null), green = Make("Green", g => g.transform.position = new Vector3(0, 0.5f, 0));
        GameObject laser = Make("Laser", null), beam = Make("Beam", null), end = Make("End", null), beamBtn = Make("BeamBtn", null), meter = Make("Meter", null);
        beam.SetActive(false);
        end.SetActive(false);
        GameObject machine = Make("Machine", g =>
        {
            var m = g.GetComponent<TransformMachine>();
            m.Laser = laser; m.Line = line; m.GreenArea = green; m.LaserBeam = beam; m.EndButton = end; m.BeamBtn = beamBtn; m.ValueMeter = meter;
            m.meghdar1 = -1; m.Distance = 0.2f; m.speed = 5; m.AudioName = "transformed";
        }, typeof(BoxCollider2D), typeof(TransformMachine));
        // With meghdar1 at -1, a tilt x of -0.9 puts the line at local y 0.9. That is 0.4 from the
        // green area at 0.5, outside Distance 0.2, so the laser stays at x 0.
        Input.acceleration = new Vector3(-0.9f, 0, 0);
        machine.SendMessage("Beaming");
        Host.Run(1f);
        Assert.Equal(0.9f, line.transform.localPosition.y, 3);
        Assert.Equal(0f, laser.transform.position.x);
        // A tilt of -0.5 should bring the line to 0.5, inside the green area, and at speed 5 the
        // laser passes x -2 within a second.
        Input.acceleration = new Vector3(-0.5f, 0, 0);
        Host.Run(1f);
        float x = laser.transform.position.x;
        Assert.True(x < -2f);
        // Tapping the machine hides the beam and leaves the laser where it stopped.
        Host.TapWorld(machine.transform.position);
        Assert.False(beam.activeSelf);
        Assert.Equal(x, laser.transform.position.x, 1);
        machine.SendMessage("Beaming");
        Host.Run(2f);
        Assert.True(end.activeSelf);
        Assert.False(laser.activeSelf || beamBtn.activeSelf || meter.activeSelf);
        Assert.Contains("transformed", AudioController.Played);
    }

    [Fact]
    public void KhFliesByTiltWithinItsBoundsOnceChosen()
    {
        Camera cam = MakeCamera(typeof(TouchPauseMenu), typeof(CameraFollow));
        GameObject player = Make("Player", g => g.transform.position = new Vector3(170, -3, 0), typeof(PointGo2));
        cam.GetComponent<CameraFollow>().target = player.transform;
        GameObject kh = Make("Kh", g =>
        {
            g.transform.position = new Vector3(170, -3, 0);
            var k = g.GetComponent<KhMove>();
            k.Player = player.transform; k.ChangeAbility = true; k.KhIcon = Tex("kh"); k.SinaIcon = Tex("sina"); k.Following = false;
        }, typeof(KhMove));
        // SliderCalibre is sent after the value is set, so the 0.3 is in place before any tilt is
        // applied.
        Make("Slider", g => { g.GetComponent<Slider>().value = 0.3f; g.GetComponent<KhCalibre>().Kh = kh; }, typeof(Slider), typeof(KhCalibre)).SendMessage("SliderCalibre");
        Input.acceleration = new Vector3(0.5f, 0, -0.3f);
        Host.Run(0.5f);
        Assert.Equal(170f, kh.transform.position.x);
        Host.Click("kh");
        Assert.Same(kh.transform, cam.GetComponent<CameraFollow>().target);
        Host.Run(1f);
        // After one second at tilt x 0.5 the object is 5 units right of 170, while the z of -0.3
        // leaves y at -3.
        Assert.Equal(175f, kh.transform.position.x, 0);
        Assert.Equal(-3f, kh.transform.position.y, 3);
        Input.acceleration = new Vector3(1f, 0, -1f);
        Host.Run(2f);
        Input.acceleration = new Vector3(-0.5f, 0, -0.3f);
        Host.Step();
        // Read after a single step of reversed tilt, so this checks the x and y reached under the
        // strong tilt and the flip of scale to -0.14.
        Assert.Equal(177.53f, kh.transform.position.x, 2);
        Assert.Equal(-2.1f, kh.transform.position.y, 3);
        Assert.Equal(-0.14f, kh.transform.localScale.x);
    }
}
