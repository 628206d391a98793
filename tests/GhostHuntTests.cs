/*
 * Plays the ghost-hunt minigame from the start button to game over. The Ghost helper makes a
 * prefab together with its Dead prefab and hands both to setup, so a spawned clone has its death
 * object. Tapping a devil must raise the score text, and tapping a ghost must cut health and shake
 * the camera. A second ghost hit shows GameOver and switches off the spawner.
 */
using UnityEngine;
using Xunit;

public class GhostHuntTests : GameTest
{
    static GameObject Ghost<T>(string name, System.Action<T, Transform> setup) where T : Component
    {
        // The dead prefab is made first so it can be passed into setup.
        Transform dead = Prefab(name + "Dead", null).transform;
        // A 0.1 by 0.1 collider means a tap must land at the clone's position to hit it.
        return Prefab(name, g => { g.GetComponent<BoxCollider2D>().size = new Vector2(0.1f, 0.1f); setup(g.GetComponent<T>(), dead); },
            typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(T));
    }

    [Fact]
    public void StartButtonOpensTheHuntAndTapsKillDevilsAndHurtByGhosts()
    {
        Random.InitState(7);
        Camera cam = MakeCamera(typeof(MotionBlur), typeof(ShakyMove));
        GameObject menu = Make("Menu", null);
        GameObject ghost = Ghost<ifTouchGoodGhost>("Ghost", (t, d) => { t.GhostSprite = new[] { new Sprite() }; t.HurtAmount = 60; t.AppearSound = "boo"; t.DeathSound = "scream"; t.GhostDead = d; });
        GameObject jin = Ghost<ifTouchScaryJin>("Jin", (t, d) => { t.JinSprite = new[] { new Sprite() }; t.AppearSound = "grr"; t.DeathSound = "jindie"; t.JinDead = d; });
        // Equal MinDelay and MaxDelay give a fixed one-second spawn interval.
        GameObject maker = Make("JinMaker", g => { var m = g.GetComponent<GhostMaker>(); m.Ghost = ghost.transform; m.OtherObj = jin.transform; m.MinDelay = m.MaxDelay = 1; }, typeof(GhostMaker));
        // The spawner stays inactive until the start button activates it.
        maker.SetActive(false);
        GameObject over = Make("GameOver", null);
        over.SetActive(false);
        GameObject player = Make("Player", g =>
        {
            g.tag = "Player";
            var h = g.GetComponent<HealthController>();
            h.MainCamera = cam; h.GameOver = over; h.JinMaker = maker;
        }, typeof(HealthController));
        TextMesh score = Make("Score", g => g.GetComponent<MiniGameScore>().HealthObj = player, typeof(TextMesh), typeof(MiniGameScore)).GetComponent<TextMesh>();
        Make("Start", g =>
        {
            g.transform.position = new Vector3(0, -3, 0);
            g.GetComponent<AudioSource>().clip = Clip(1f);
            var s = g.GetComponent<ifTouchStartMiniGame>();
            s.ObjToActive = maker; s.ObjToDeactive = menu;
        }, typeof(ifTouchStartMiniGame));
        Host.Run(1.5f);
        // Before the start tap the game runs at timeScale 0.4; after the tap and its one-second
        // clip it must be back at 1.
        Assert.Equal(0.4f, Time.timeScale);
        Host.TapWorld(new Vector2(0, -3));
        Host.Run(1.5f);
        Assert.False(menu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // After 2.8 more seconds, both a Jin clone and a Ghost clone are expected to exist.
        Host.Run(2.8f);
        GameObject j = GameObject.Find("Jin(Clone)"), g1 = GameObject.Find("Ghost(Clone)");
        Assert.Contains("boo", AudioController.Played);
        // Tapping the Jin must destroy it, set the score text, play jindie and spawn JinDead.
        Host.TapWorld(j.transform.position);
        Assert.False(j);
        Assert.Equal("You killed 1 Devil", score.text);
        Assert.Contains("jindie", AudioController.Played);
        Assert.NotNull(GameObject.Find("JinDead(Clone)"));
        Host.TapWorld(g1.transform.position);
        // One ghost hit with HurtAmount 60 leaves Health at 60, with a camera shake amount of
        // 0.04.
        Assert.Equal(60f, player.GetComponent<HealthController>().Health);
        Assert.Equal(0.04f, cam.GetComponent<ShakyMove>().ShakyAmount, 3);
        Assert.False(over.activeSelf);
        Host.Run(4f);
        // The second ghost hit is expected to show GameOver and deactivate the spawner.
        Host.TapWorld(GameObject.Find("Ghost(Clone)").transform.position);
        Assert.True(over.activeSelf);
        Assert.False(maker.activeSelf);
        Assert.Empty(Host.Errors);
    }
}
