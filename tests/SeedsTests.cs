/*
 * Plays the seed-collecting flight end to end. The Kh object carries KhMove and KhCollectSeeds and
 * is followed by the camera. Fly sets the device tilt and runs time, moving Kh along x between the
 * seeds at 169 and 166 and the player at 177. The KhAnim animator's Position, the played sounds,
 * the dialogue index and the cinematic's activation are read as the flight goes on.
 */
using UnityEngine;
using Xunit;

public class SeedsTests : GameTest
{
    [Fact]
    public void KhEatsTwoSeedsByTiltAndTheFlightEnds()
    {
        Camera cam = MakeCamera(typeof(TouchPauseMenu), typeof(CameraFollow));
        GameObject player = Make("Player", g => g.transform.position = new Vector3(177, -3, 0), typeof(Animator), typeof(PointGo2));
        // Four dialogue entries, each with Persian and English text.
        GameObject dialog = Make("SeedDialog", g => { for (int i = 0; i < 4; i++) g.GetComponent<Dialogue>().Texts.Add(new TextsClass { Text = "دانه " + i, TextEng = "seed " + i }); }, typeof(Dialogue)), cinematic = Make("Cinematic", null), khAnim = Make("KhAnim", null, typeof(Animator));
        cinematic.SetActive(false);
        GameObject kh = Make("Kh", g =>
        {
            g.transform.position = new Vector3(174, -3, 0);
            g.GetComponent<BoxCollider2D>().isTrigger = true;
            var m = g.GetComponent<KhMove>();
            m.Player = player.transform; m.ChangeAbility = m.MainPlayerIsKh = true; m.KhYPos = 0.3f;
            var c = g.GetComponent<KhCollectSeeds>();
            c.SeedDialog = dialog; c.Cinematic = cinematic; c.Player = player.transform; c.KhAnimObject = khAnim;
        }, typeof(BoxCollider2D), typeof(KhMove), typeof(KhCollectSeeds));
        cam.GetComponent<CameraFollow>().target = kh.transform;
        GameObject Seed(float x) => Make("Seed", g => { g.tag = "seed"; g.transform.position = new Vector3(x, -3, 0); }, typeof(BoxCollider2D), typeof(Animation), typeof(Seed));
        GameObject s1 = Seed(169), s2 = Seed(166);
        Animator anim = khAnim.GetComponent<Animator>();
        // The acceleration is held for the whole run; a negative x tilt moves toward the seeds at
        // lower x, a positive one back toward the player.
        void Fly(float tilt, float seconds) { Input.acceleration = new Vector3(tilt, 0, -0.3f); Host.Run(seconds); }
        Fly(0, 0.5f);
        Assert.False(cinematic.activeSelf);
        Fly(-0.3f, 1.5f);
        // Reaching a seed sets Position 3 and plays seed, and half a second later the seed plays
        // SeedEatable.
        Assert.Equal(3, anim.GetInteger("Position"));
        Assert.Contains("seed", AudioController.Played);
        Host.Run(0.5f);
        Assert.Equal("SeedEatable", s1.GetComponent<Animation>().Playing);
        // Tilting back eats the seed: it is destroyed and Position becomes 4.
        Fly(0.3f, 1f);
        Assert.False(s1);
        Assert.Equal(4, anim.GetInteger("Position"));
        Assert.Contains("seedeat", AudioController.Played);
        Fly(-0.3f, 2f);
        Fly(0.3f, 1f);
        // After the second seed, happy plays and the dialogue has reached entry 2.
        Assert.False(s2);
        Assert.Contains("happy", AudioController.Played);
        Assert.Equal(2, dialog.GetComponent<Dialogue>().DialogueNumber);
        Fly(0, 5f);
        Assert.False(dialog.activeSelf);
        Assert.False(cinematic.activeSelf);
        // Flying right to the player ends the flight: the cinematic starts, the camera targets the
        // player and ChangeAbility is cleared.
        Fly(1f, 3f);
        Assert.True(cinematic.activeSelf);
        Assert.Same(player.transform, cam.GetComponent<CameraFollow>().target);
        Assert.False(kh.GetComponent<KhMove>().ChangeAbility);
        Host.Run(1.1f);
        // KhCollectSeeds removes itself about a second later.
        Assert.Null(kh.GetComponent<KhCollectSeeds>());
        Assert.Empty(Host.Errors);
    }
}
