using System.Linq;
using UnityEngine;
using Xunit;

public class CutsceneTests : GameTest
{
    [Fact]
    public void CutsceneCamerasWithFadeInClearTheirBlackOverlay()
    {
        var end = Make("End", null, typeof(CameraEndScene)).GetComponent<CameraEndScene>();
        var simple = Make("Simple", null, typeof(CameraSimpleScene)).GetComponent<CameraSimpleScene>();
        var cinema = Make("Cinema", null, typeof(CinematicCtrlSimple)).GetComponent<CinematicCtrlSimple>();
        end.FadeIn = simple.FadeIn = cinema.FadeIn = true;
        end.WaitTime = simple.WaitTime = cinema.WaitTime = 10;
        Host.Run(1.5f);
        Assert.Equal(3, Host.Drawn.Count(d => d.Kind == "Texture" && d.Color.a == 0));
    }
}
