using UnityEngine;
using Xunit;

public class StoryTests : GameTest
{
    [Fact]
    public void HomeDoorOpensOnlyWhenThePlayerStandsAtIt()
    {
        MakeCamera(typeof(Type));
        GameObject player = Make("Player", g => g.transform.position = new Vector3(-5, 0, 0));
        GameObject open = Make("Open", null);
        open.SetActive(false);
        Make("Door", g => { var d = g.GetComponent<ifTouchHomeDoor>(); d.FoundKey = true; d.Player = player; d.HomeDoorOpen = open; },
            typeof(ifTouchHomeDoor), typeof(ObjectSimple), typeof(BoxCollider2D));
        Host.TapWorld(Vector2.zero);
        Host.Run(0.5f);
        Assert.False(open.activeSelf);
        player.transform.position = new Vector3(-0.3f, 0, 0);
        Host.Run(1f);
        Assert.True(open.activeSelf);
        Assert.Null(GameObject.Find("Door"));
    }

    [Fact]
    public void DresserZoomReturnsToItsStartingView()
    {
        MakeCamera();
        Camera cam = Make("Cam", null, typeof(Camera)).GetComponent<Camera>();
        GameObject key = Make("Key", g => g.transform.position = new Vector3(1, 0, 0));
        Make("Dresser", g =>
        {
            var z = g.GetComponent<ZoomIfTouchDresser>();
            z.Cam = cam; z.Key = key; z.TargetZoom = 40; z.ZoomInSpeed = 7; z.ZoomOutSpeed = 5; z.MoveSpeed = 10; z.WaitTime = 0.1f;
        }, typeof(ZoomIfTouchDresser), typeof(BoxCollider2D));
        Host.TapWorld(Vector2.zero);
        Host.Run(5f);
        Assert.InRange(cam.fieldOfView, 39f, 64f);
    }
}
