using UnityEngine;
using Xunit;

public class ShootingTests : GameTest
{
    static GameObject Target(string tag, Vector3 at, System.Type kind)
    {
        return Make("Target", g => { g.tag = tag; g.transform.position = at; g.GetComponent<BoxCollider2D>().isTrigger = true; }, typeof(BoxCollider2D), typeof(Animation), kind);
    }

    static void Fire(Vector3 at)
    {
        Make("Bullet", g => { g.tag = "Bullet"; g.transform.position = at; g.GetComponent<Bullet>().DistanceLimit = 99; }, typeof(BoxCollider2D), typeof(Bullet));
        Host.Step();
    }

    static void Range(bool unlimited)
    {
        GunRange.Unlimited = !unlimited;
        Make("Mode", g => g.GetComponent<SetStaticVar>().SetBool = unlimited, typeof(SetStaticVar)).SendMessage("SetStaticVariable");
        GameObject title = Make("Title", null);
        title.SetActive(false);
        Make("Gun", g => { g.transform.position = new Vector3(75, -3, 0); g.GetComponent<GunRange>().UnlimiTitle = title; }, typeof(Animator), typeof(BoxCollider2D), typeof(GunRange));
    }

    [Fact]
    public void MagazinesComeAtTheGunAndTwoHitsBreakOne()
    {
        GunRange.Score = 5;
        Range(true);
        Assert.Equal(14, GunRange.Bullet);
        Assert.Equal(0, GunRange.Score);
        Assert.True(GameObject.Find("Title"));
        GameObject mag = Target("Magazine", Vector3.zero, typeof(TargetMove));
        mag.transform.parent = Make("Prefabs", null).transform;
        mag.transform.parent.gameObject.SetActive(false);
        mag.GetComponent<TargetMove>().speed = 0.1f;
        Make("Maker", g => { var m = g.GetComponent<TargetMaker>(); m.Prefab = mag.transform; m.MinTime = m.MaxTime = 5; }, typeof(TargetMaker));
        Host.Run(1f);
        GameObject target = GameObject.Find("Target(Clone)");
        Assert.True(target.transform.position.x > 1f);
        Fire(target.transform.position);
        Assert.Equal("TargetGetHit", target.GetComponent<Animation>().Playing);
        Fire(target.transform.position);
        Host.Run(1.1f);
        Assert.Equal(24, GunRange.Bullet);
        Assert.False(target);
        GameObject kh = Target("Target", Vector3.zero, typeof(KhTarget));
        kh.AddComponent<Animator>();
        Fire(Vector3.zero);
        Assert.Equal(997, kh.GetComponent<Animator>().GetInteger("Position"));
        Assert.Equal(14, GunRange.Score);
        Assert.DoesNotContain(Host.Objects, o => o.name == "Bullet");
    }

    [Fact]
    public void OnlyNormalModeTakesMagazinesAndTheEndFreezesTheRange()
    {
        foreach (bool unlimited in new[] { false, true })
        {
            Range(unlimited);
            Target("Magazine", new Vector3(75, -3, 0), typeof(TargetMove));
            Host.Run(1.1f);
            Assert.Equal(unlimited ? 14 : 40, GunRange.Bullet);
            Assert.Null(GameObject.Find("Target"));
        }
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
        void Shot(int position, float x, float y) { Host.Tap(x, y); Assert.Equal(position, anim.GetInteger("Position")); }
        Host.Step();
        Host.Click("nogun");
        Host.Step();
        Assert.True(p.GetComponent<PointGo2>().DisableWalking);
        Assert.Equal(-0.35f, cam.GetComponent<CameraFollow>().Distance);
        Shot(200, 600, 240);
        p.SendMessage("ReadyShoot", 1);
        Shot(202, 600, 240);
        Shot(202, 600, 350);
        p.SendMessage("ShootFinish", 1);
        Shot(202, 200, 350);
        cam.GetComponent<TouchPauseMenu>().isPaused = true;
        Shot(202, 600, 350);
        cam.GetComponent<TouchPauseMenu>().isPaused = false;
        Shot(204, 600, 100);
        Host.Click("gun");
        Host.Step();
        Assert.Equal(299, anim.GetInteger("Position"));
        Assert.False(p.GetComponent<PointGo2>().DisableWalking);
    }
}
