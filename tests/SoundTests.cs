/*
 * Tests the sound menu, the listener and source fades, and the timed or positional audio cues.
 * AudioController.Played records every clip name started, and IsPlaying reports whether a named
 * clip is still sounding. Host.Run advances simulated time, so each assertion pins what has or
 * hasn't happened at a given moment.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    GameObject BuildSoundMenu()
    {
        GameObject m = Make("SoundMenu", g =>
        {
            var d = g.GetComponent<DisableAllSound>();
            // These layout values place the GUI buttons that Host.Click later finds by their label
            // text.
            d.ButtonLeft = 300; d.ButtonUp = 200; d.ButtonUp2 = 300; d.ButtonWidth = 200; d.ButtonHeight = 60; d.SoundClip = Clip(0.5f);
        }, typeof(DisableAllSound));
        Host.Step();
        return m;
    }

    [Fact]
    public void SoundOffMutesAndGoesOnAndSoundOnPlaysTheClick()
    {
        BuildSoundMenu();
        // The click targets the button whose label equals the Persian.Fix result for this text and
        // width.
        Host.Click(PersianFix.Persian.Fix("خاموش", 99));
        // After 0.5 s no scene has loaded yet. The mute and the load to "01.Present" only appear
        // by 1.5 s.
        Host.Run(0.5f);
        Assert.Empty(Application.LoadedScenes);
        Host.Run(1f);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("01.Present", Application.loadedLevelName);

        GameObject menu = BuildSoundMenu();
        Host.Click(PersianFix.Persian.Fix("روشن", 99));
        // The click clip starts on the same frame as the click, before any time passes.
        Assert.True(menu.GetComponent<AudioSource>().isPlaying);
        Host.Run(1f);
        // LoadedScenes counts both loads in this test: the one from the first click and the one
        // from this click.
        Assert.Equal(2, Application.LoadedScenes.Count);
        // FadeAudio is sent directly instead of through a mouse press. Within 1.5 s the component
        // loads LevelToGo.
        Make("End", g => { var c = g.GetComponent<CinematicControlFull>(); c.StartBy = StartWay.OnMouseDown; c.LevelToGo = "Episode02"; }, typeof(CinematicControlFull))
            .SendMessage("FadeAudio");
        Host.Run(1.5f);
        Assert.Equal("Episode02", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AudioFadesWaitTheirDelayThenRunToTheEnd()
    {
        // Delay is 1 s, so the volume is still 0 at 0.9 s. By 3.9 s both the listener and the
        // music source have reached full volume.
        Make("In", g => { var f = g.GetComponent<FadeInAudio>(); f.delay = 1; f.FadeSpeed = 300; }, typeof(FadeInAudio));
        Make("Music", g => { g.GetComponent<FadeInAudioSource>().FadeInn = true; g.GetComponent<FadeInAudioSource>().FadeSpeed = 5; }, typeof(AudioSource), typeof(FadeInAudioSource));
        var source = GameObject.Find("Music").GetComponent<AudioSource>();
        Host.Run(0.9f);
        Assert.Equal(0f, AudioListener.volume);
        Host.Run(3f);
        Assert.True(AudioListener.volume >= 1);
        Assert.True(source.volume >= 1);

        // The fade out waits its 1 s delay, so the volume is still exactly 1 at 0.9 s and reaches
        // 0 within another 1.5 s.
        Make("Out", g => { var f = g.GetComponent<FadeOutAudio>(); f.delay = 1; f.FadeSpeed = 100; }, typeof(FadeOutAudio));
        Host.Run(0.9f);
        Assert.Equal(1f, AudioListener.volume);
        Host.Run(1.5f);
        Assert.True(AudioListener.volume <= 0);
    }

    [Fact]
    public void CutsceneCuesPlayAndStopTheirSoundsByName()
    {
        // Both cues set Stop, so each clip is stopped again at its EndTime.
        MakeCamera(typeof(CutSceneAudio)).GetComponent<CutSceneAudio>().Cinematic = new List<AudioClass>
        {
            new AudioClass { SoundName = "rain", SoundVolume = 0.8f, StartTime = 0, EndTime = 4, Stop = true, FadeTime = 1 },
            new AudioClass { SoundName = "thunder", SoundVolume = 1, StartTime = 6, EndTime = 8, Stop = true }
        };
        Host.Step();
        Assert.True(AudioController.IsPlaying("rain"));
        // At 2.6 s only rain has started, and it is still playing.
        Host.Run(2.6f);
        Assert.True(AudioController.IsPlaying("rain"));
        Assert.Equal(new[] { "rain" }, AudioController.Played);
        // By 3.5 s rain has stopped and thunder is playing. One second later thunder has stopped
        // too.
        Host.Run(0.9f);
        Assert.False(AudioController.IsPlaying("rain"));
        Assert.True(AudioController.IsPlaying("thunder"));
        Host.Run(1f);
        Assert.False(AudioController.IsPlaying("thunder"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void WindSwapsOncePerCrossingAndCuesStopOrFollowTheirObject()
    {
        // The player starts on the negative side of x = 0, so the first cue played is wind1.
        GameObject player = Make("Player", g => g.transform.position = new Vector3(-1, 0, 0));
        Make("Dune", g => g.GetComponent<WindDesert>().Player = player, typeof(WindDesert));
        Host.Run(1f);
        Assert.Equal(new[] { "wind1" }, AudioController.Played);
        // Crossing to x = 1 plays wind2 once and stops wind1. The Played list holds exactly two
        // entries.
        player.transform.position = new Vector3(1, 0, 0);
        Host.Run(1.5f);
        Assert.Equal(new[] { "wind1", "wind2" }, AudioController.Played);
        Assert.False(AudioController.IsPlaying("wind1"));
        // StopAudio stops the named clip when it starts, so one step is enough.
        Make("Calm", g => g.GetComponent<StopAudio>().AudioName = "wind2", typeof(StopAudio));
        Host.Step();
        Assert.False(AudioController.IsPlaying("wind2"));

        GameObject door = Make("Door", null, typeof(PlayAudioOnAnimEvent));
        door.GetComponent<PlayAudioOnAnimEvent>().PlayAudio("creak");
        Assert.True(AudioController.IsPlaying("creak"));
        // Destroying the object that started the clip also stops the clip.
        Object.Destroy(door);
        Host.Step();
        Assert.False(AudioController.IsPlaying("creak"));
    }

    [Fact]
    public void CutsceneCuesAfterAnEndWithoutStopStillPlay()
    {
        MakeCamera();
        // Neither cue sets Stop, and the second cue has no EndTime. Both must still play in order
        // within 4 s.
        Make("Audio", g => g.GetComponent<CutSceneAudio>().Cinematic.AddRange(new[] {
            new AudioClass { StartTime = 0, EndTime = 2, SoundName = "wind" },
            new AudioClass { StartTime = 6, SoundName = "door" } }), typeof(CutSceneAudio));
        Host.Run(4f);
        Assert.Equal(new[] { "wind", "door" }, AudioController.Played);
    }
}
