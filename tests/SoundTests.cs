using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void CutsceneCuesAfterAnEndWithoutStopStillPlay()
    {
        MakeCamera();
        Make("Audio", g => g.GetComponent<CutSceneAudio>().Cinematic.AddRange(new[] {
            new AudioClass { StartTime = 0, EndTime = 2, SoundName = "wind" },
            new AudioClass { StartTime = 6, SoundName = "door" } }), typeof(CutSceneAudio));
        Host.Run(4f);
        Assert.Equal(new[] { "wind", "door" }, AudioController.Played);
    }
}
