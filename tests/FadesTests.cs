/*
 * Checks the elevator, dialogue and overlay components that fade the screen and sound before a
 * level change. Each test builds the trigger objects and advances time. It then checks the
 * animation playing, the drawn textures, AudioListener.volume and the loaded level, and expects
 * the level to load only after the fade.
 */
using UnityEngine;
using Xunit;

public class FadesTests : GameTest
{
    [Fact]
    public void ElevatorOpensClosesOnThePlayerThenFadesToTheNextLevel()
    {
        // PointGo2 is disabled, so only the test moves the player.
        GameObject player = Make("Player", g => g.GetComponent<PointGo2>().enabled = false, typeof(PointGo2));
        GameObject door = Make("Apb", null, typeof(Animation));
        GameObject block = Make("Block", null);
        Make("Elevator", g =>
        {
            g.transform.position = new Vector3(5, 0, 0);
            var e = g.GetComponent<Elevator>();
            e.Player = player; e.apb = door; e.Colliderr = block; e.fadeSpeed = 5; e.LevelToGo = "Floor2";
        }, typeof(Elevator));
        Host.Run(0.5f);
        // While Block exists, the elevator door plays no animation.
        Assert.Null(door.GetComponent<Animation>().Playing);
        // Destroying Block is expected to let the door open within 0.2 seconds.
        Object.Destroy(block);
        Host.Run(0.2f);
        Assert.Equal("ElevatorOpen", door.GetComponent<Animation>().Playing);
        // A player at x 5.1, next to the elevator at x 5, is expected to close the door and turn
        // on DisableWalking.
        player.transform.position = new Vector3(5.1f, 0, 0);
        Host.Run(0.2f);
        Assert.True(player.GetComponent<PointGo2>().DisableWalking);
        Assert.Equal("ElevatorClose", door.GetComponent<Animation>().Playing);
        // After three seconds the white fade texture is drawn but nothing has loaded; the load and
        // the near-silent volume follow within 1.5 seconds more.
        Host.Run(3f);
        Assert.Contains("white", Screen());
        Assert.Empty(Application.LoadedScenes);
        Host.Run(1.5f);
        Assert.True(AudioListener.volume < 0.01f);
        Assert.Equal("Floor2", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ElevatorWithoutFadeAudioLeavesTheSoundOn()
    {
        GameObject player = Make("Player", g => g.GetComponent<PointGo2>().enabled = false, typeof(PointGo2));
        Make("Elevator", g =>
        {
            var e = g.GetComponent<Elevator>();
            // FadeAudio false: Floor2 still loads within five seconds, but the volume stays at 1.
            e.Player = player; e.apb = Make("Apb", null, typeof(Animation)); e.fadeSpeed = 5; e.LevelToGo = "Floor2"; e.FadeAudio = false;
        }, typeof(Elevator));
        Host.Run(5f);
        Assert.Equal("Floor2", Application.loadedLevelName);
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void AfterTheDialogueTheScreenAndSoundFadeBeforeTheLevelLoads()
    {
        GameObject amado = Make("Amado", g =>
        {
            g.GetComponent<Dialogue>().enabled = false;
            var f = g.GetComponent<FadeOutAudio>(); f.enabled = false; f.FadeSpeed = 50;
            g.GetComponent<ComeWithME>().fadeOutTexture = Tex("black");
        }, typeof(Dialogue), typeof(FadeOutAudio), typeof(ComeWithME));
        // Before Finished is set, two seconds pass with full volume and zero overlay alpha.
        Host.Run(2f);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(0f, amado.GetComponent<ComeWithME>().alpha);
        // Setting Finished starts the sequence. Within five seconds the sound must drop below
        // 0.01, but Episode03-02 loads only in the six seconds after.
        amado.GetComponent<Dialogue>().Finished = true;
        Host.Run(5f);
        Assert.True(AudioListener.volume < 0.01f);
        Assert.Empty(Application.LoadedScenes);
        Host.Run(6f);
        Assert.Equal("Episode03-02", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void OverlaysDarkenThenClearAndStepAside()
    {
        Camera cam = MakeCamera(typeof(FadeControl), typeof(FadeIn), typeof(Inventory));
        cam.GetComponent<Inventory>().enabled = false;
        var fade = cam.GetComponent<FadeControl>();
        fade.enabled = false;
        cam.GetComponent<FadeIn>().FadeSpeed = 2;
        // With FadeSpeed 2, FadeIn is expected to finish and disable itself within one second.
        Host.Run(1f);
        Assert.False(cam.GetComponent<FadeIn>().enabled);
        fade.enabled = true;
        // fadeOut is started by hand on the enabled FadeControl. Alpha reaches 1 after 1.5
        // seconds, then is back to 0 with the component disabled 1.5 seconds later.
        fade.StartCoroutine(fade.fadeOut());
        Host.Run(1.5f);
        Assert.Equal(1f, fade.alpha);
        Host.Run(1.5f);
        Assert.False(fade.enabled);
        Assert.Equal(0f, fade.alpha);
        Make("End", g => { g.GetComponent<Camera133End>().SceneToLoad = "Episode04"; g.GetComponent<Camera133End>().MainCamera = cam; }, typeof(Camera), typeof(Camera133End));
        // The End camera's orthographicSize is set to 0.6 before the step, and Episode04 is
        // expected to load on that step.
        GameObject.Find("End").GetComponent<Camera>().orthographicSize = 0.6f;
        Host.Step();
        Assert.Equal("Episode04", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }
}
