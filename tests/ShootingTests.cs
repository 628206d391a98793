/*
 * Drives the shooting range and the player's gun mode. Target and Range build tagged trigger
 * objects and a gun whose GunRange statics (Bullet, Score, Unlimited, TheEnd) carry state across
 * objects and tests, so tests set them before use. Taps fire shots: TargetMove magazines add
 * bullets, KhTarget hits add score, and running out of bullets sets TheEnd, which freezes makers
 * and movers. The last test checks Shooting, whose Animator Position codes depend on the tapped
 * band and the ReadyShoot and ShootFinish events.
 */
using UnityEngine;
using Xunit;

public class ShootingTests : GameTest
{
    static GameObject Target(string tag, Vector3 at, System.Type kind)
    {
        return Make("Target", g => { g.tag = tag; g.transform.position = at; g.GetComponent<BoxCollider2D>().isTrigger = true; }, typeof(BoxCollider2D), typeof(Animation), kind);
    }

    /// <summary>A range scene: the mode set as its menu sets it, a camera on the range, the gun with its bullet prefabs, counter and score.</summary>
    static GameObject Range(bool unlimited)
    {
        GunRange.Unlimited = !unlimited;
        Make("Mode", g => g.GetComponent<SetStaticVar>().SetBool = unlimited, typeof(SetStaticVar)).SendMessage("SetStaticVariable");
        GameObject title = Make("Title", null);
        title.SetActive(false);
        MakeCamera().transform.position = new Vector3(75, 0, -10);
        // Normal and unlimited shots share one bullet template.
        Rigidbody2D bullet = Prefab("Bullet", g => { g.tag = "Bullet"; g.GetComponent<Bullet>().DistanceLimit = 99; }, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Bullet)).GetComponent<Rigidbody2D>();
        GameObject count = Make("Count", null, typeof(TextMesh)), score = Make("Score", null, typeof(TextMesh));
        return Make("Gun", g =>
        {
            g.transform.position = new Vector3(75, -3, 0);
            var r = g.GetComponent<GunRange>();
            r.UnlimiTitle = title; r.Gun = g.transform; r.BulletPrefab = r.BulletUnlimited = bullet; r.BulletSpeed = 30; r.BulletObj = count; r.ScoreObj = score;
        }, typeof(Animator), typeof(BoxCollider2D), typeof(GunRange));
    }

    [Fact]
    public void TapsFireFromTheGunUntilTheLastBulletIsGone()
    {
        GunRange.Score = 5;
        GameObject gun = Range(true);
        // Score was set to 5 beforehand, so 0 shows that building the range resets it; Bullet
        // starts at 14 and the title is shown.
        Assert.Equal(14, GunRange.Bullet);
        Assert.Equal(0, GunRange.Score);
        Assert.True(GameObject.Find("Title"));
        Transform coming = Prefab("Target", g => { g.tag = "Magazine"; g.GetComponent<TargetMove>().speed = 0.1f; }, typeof(BoxCollider2D), typeof(Animation), typeof(TargetMove)).transform;
        Make("Maker", g => { g.transform.position = new Vector3(60, 0, 0); var m = g.GetComponent<TargetMaker>(); m.Prefab = coming; m.MinTime = m.MaxTime = 99; }, typeof(TargetMaker));
        GameObject mag = Target("Magazine", new Vector3(75, 3, 0), typeof(TargetMove));
        // Before StartIt, tapping fires nothing and the magazine plays no animation.
        Host.TapWorld(mag.transform.position);
        Host.Run(0.5f);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        Assert.Null(mag.GetComponent<Animation>().Playing);
        gun.SendMessage("StartIt");
        Host.TapWorld(mag.transform.position);
        // Each shot takes one bullet at the moment of the tap.
        Assert.Equal(13, GunRange.Bullet);
        Host.Run(0.5f);
        Assert.Equal("TargetGetHit", mag.GetComponent<Animation>().Playing);
        // The second hit destroys the magazine and adds bullets: 12 remain after two shots and 22
        // afterwards, so ten were added.
        Host.TapWorld(mag.transform.position);
        Host.Run(1.5f);
        Assert.Equal(22, GunRange.Bullet);
        Assert.False(mag);
        GameObject kh = Target("Target", new Vector3(78, 3, 0), typeof(KhTarget));
        kh.AddComponent<Animator>();
        Host.TapWorld(kh.transform.position);
        Host.Run(0.5f);
        // The hit sets Position 997 on the target's Animator, Score becomes 14 and Count shows 21;
        // the Score text object stays inactive, since Find skips inactive objects.
        Assert.Equal(997, kh.GetComponent<Animator>().GetInteger("Position"));
        Assert.Equal(14, GunRange.Score);
        Assert.Equal("21", GameObject.Find("Count").GetComponent<TextMesh>().text);
        Assert.False(GameObject.Find("Score"));
        // Tapping empty space fires the remaining 21 bullets one per tap, from 20 down to 0.
        for (int left = 20; left >= 0; left--)
        {
            Host.Tap(800, 400);
            Assert.Equal(left, GunRange.Bullet);
        }
        // The last bullet ends the round; by then the target made at x 60 has moved past 61, and
        // the Score text is shown reading 14.
        Assert.True(GunRange.TheEnd);
        Assert.True(GameObject.Find("Target(Clone)").transform.position.x > 61);
        Assert.Equal("14", GameObject.Find("Score").GetComponent<TextMesh>().text);
        // Taps after the end fire nothing, and no bullet clone is left.
        Host.Run(2f);
        Host.Tap(800, 400);
        Assert.Equal(0, GunRange.Bullet);
        Assert.DoesNotContain(Host.Objects, o => o.name == "Bullet(Clone)");
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void OnlyNormalModeTakesMagazinesAndTheEndFreezesTheRange()
    {
        // In both modes a magazine on the gun's line is removed within 1.1 seconds; bullets end at
        // 40 when unlimited is false and stay at 14 when it is true.
        foreach (bool unlimited in new[] { false, true })
        {
            Range(unlimited);
            Target("Magazine", new Vector3(75, -3, 0), typeof(TargetMove));
            Host.Run(1.1f);
            Assert.Equal(unlimited ? 14 : 40, GunRange.Bullet);
            Assert.Null(GameObject.Find("Target"));
        }
        // With TheEnd set, the maker spawns nothing and a mover with speed 1 stays at the origin.
        GunRange.TheEnd = true;
        GameObject moving = Target("Magazine", Vector3.zero, typeof(TargetMove));
        moving.GetComponent<TargetMove>().speed = 1;
        Make("Maker", g => g.GetComponent<TargetMaker>().Prefab = moving.transform, typeof(TargetMaker));
        Host.Run(1f);
        Assert.Null(GameObject.Find("Target(Clone)"));
        Assert.Equal(Vector3.zero, moving.transform.position);
    }

    [Fact]
    public void GunModeShootsAtTheTappedBandOnlyWhenReady()
    {
        Camera cam = MakeCamera(typeof(TouchPauseMenu), typeof(CameraFollow));
        cam.GetComponent<CameraFollow>().Following = false;
        GameObject p = Make("Player", g =>
        {
            // Far left of the gun icon: the tap on it also turns the player, here toward +x.
            g.transform.position = new Vector3(-20, 0, 0);
            var s = g.GetComponent<Shooting>();
            s.ChangeAbility = true; s.UseGunIcon = Tex("gun"); s.NoGunIcon = Tex("nogun");
            g.GetComponent<PointGo2>().MainCamera = cam.transform;
        }, typeof(Animator), typeof(PointGo2), typeof(Shooting));
        Animator anim = p.GetComponent<Animator>();
        // Shot taps a screen point and checks the Position code the Animator holds afterwards.
        void Shot(int position, float x, float y) { Host.Tap(x, y); Assert.Equal(position, anim.GetInteger("Position")); }
        Host.Step();
        // Clicking the nogun icon enters gun mode: walking is disabled and the camera Distance
        // becomes -0.35.
        Host.Click("nogun");
        Host.Step();
        Assert.True(p.GetComponent<PointGo2>().DisableWalking);
        Assert.Equal(-0.35f, cam.GetComponent<CameraFollow>().Distance);
        // Before ReadyShoot the tap only sets 200.
        Shot(200, 600, 240);
        p.SendMessage("ReadyShoot", 1);
        // Once ready, a tap at y 240 gives 202, and a tap at y 350 before ShootFinish keeps 202.
        Shot(202, 600, 240);
        Shot(202, 600, 350);
        p.SendMessage("ShootFinish", 1);
        Shot(202, 200, 350);
        // While the pause menu reports paused, taps leave the code unchanged.
        cam.GetComponent<TouchPauseMenu>().isPaused = true;
        Shot(202, 600, 350);
        cam.GetComponent<TouchPauseMenu>().isPaused = false;
        // Unpaused, a tap at y 100 gives 204.
        Shot(204, 600, 100);
        // Clicking the gun icon leaves gun mode: Position becomes 299 and walking is enabled
        // again.
        Host.Click("gun");
        Host.Step();
        Assert.Equal(299, anim.GetInteger("Position"));
        Assert.False(p.GetComponent<PointGo2>().DisableWalking);
    }
}
