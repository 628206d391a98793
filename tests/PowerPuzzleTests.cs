using UnityEngine;
using Xunit;

public class PowerPuzzleTests : GameTest
{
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
        key.StartCoroutine(key.OnMouseDown());
        Host.Run(0.5f);
        Assert.False(pomp.activeSelf);
        caps2.SetActive(true);
        key.StartCoroutine(key.OnMouseDown());
        Host.Run(0.5f);
        Assert.True(pomp.activeSelf);
    }
}
