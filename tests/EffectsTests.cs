using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void MoversKeepTheirSpeedEachTimeTheyComeIntoView()
    {
        MakeCamera();
        var across = Make("Across", g => { var m = g.GetComponent<MoveBackAndForth>(); m.LeftLimit = -3; m.RightLimit = 3; m.Speed = 1; }, typeof(MoveBackAndForth), typeof(SpriteRenderer));
        var down = Make("Down", g => { var m = g.GetComponent<MoveUpDown>(); m.DownLimit = -3; m.UpLimit = 3; m.DownSpeed = 1; }, typeof(MoveUpDown), typeof(SpriteRenderer));
        Host.Run(0.5f);
        foreach (var g in new[] { across, down }) g.GetComponent<SpriteRenderer>().enabled = false;
        Host.Step();
        foreach (var g in new[] { across, down }) g.GetComponent<SpriteRenderer>().enabled = true;
        Host.Step();
        Vector3 a = across.transform.position, d = down.transform.position;
        Host.Run(1f);
        Assert.InRange(across.transform.position.x - a.x, -1.1f, -0.9f);
        Assert.InRange(down.transform.position.y - d.y, -0.32f, -0.28f);
    }

    [Fact]
    public void ShakersRunOneLoopFromTheStart()
    {
        Random.InitState(7);
        var spin = Make("Spin", g => g.GetComponent<RotateSimple>().RotateSpeed = 1, typeof(RotateSimple));
        var shake = Make("Shake", null, typeof(ShakyMove));
        Host.Run(0.5f);
        Assert.InRange(spin.transform.eulerAngles.z, 343f, 346f);
        for (int i = 0; i < 90; i++)
        {
            Host.Step();
            Assert.InRange(shake.transform.position.y, -1f, 1f);
        }
    }

    [Fact]
    public void GetColorTakesTheRoomLayerButLeavesTheFrontAndBackSprites()
    {
        Make("ColorController", g => g.GetComponent<SpriteRenderer>().sortingLayerName = "Room", typeof(SpriteRenderer));
        GameObject body = Make("Body", null);
        SpriteRenderer Part(int order) { return Make("Part", g => { g.transform.SetParent(body.transform, false); g.GetComponent<SpriteRenderer>().sortingOrder = order; }, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>(); }
        SpriteRenderer part = Part(0), front = Part(20);
        body.AddComponent<GetColor>();
        Host.Step();
        Assert.Equal("Room", part.sortingLayerName);
        Assert.Equal("Default", front.sortingLayerName);
    }
}
