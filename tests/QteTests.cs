/*
 * Checks quick-time swipe handling. Player builds an object with an Animator, an AudioSource, the
 * swipe component under test and SlowMotionAnimEvent. Animation events are simulated by sending
 * QteStart, QteEnd and SlowMotion, and Drag feeds a pointer path over a given number of frames.
 * The Animator's Position and Motion integers, the time scale and the audio settings are the
 * observed results.
 */
using UnityEngine;
using Xunit;

public class QteTests : GameTest
{
    static GameObject Player<T>(System.Action<GameObject> setup)
    {
        GameObject p = Make("Player", setup, typeof(Animator), typeof(AudioSource), typeof(T), typeof(SlowMotionAnimEvent));
        Host.Step();
        return p;
    }

    [Fact]
    public void SwipeInTheSlowMotionWindowKeepsTheScene()
    {
        GameObject p = Player<QteDraging>(g => g.GetComponent<QteDraging>().RightToLeft = true);
        Animator anim = p.GetComponent<Animator>();
        // QteStart slows time to 0.2 and sets Position to 99 while the swipe window is open.
        p.SendMessage("QteStart", 3);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.Equal(99, anim.GetInteger("Position"));
        // A right-to-left drag of 400 pixels over four frames succeeds, so QteEnd sets Position to
        // 0 and restores time and volume.
        Drag(600, 240, 200, 260, 4);
        Host.Step();
        p.SendMessage("QteEnd", 3);
        Assert.Equal(0, anim.GetInteger("Position"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, p.GetComponent<AudioSource>().volume);
        p.SendMessage("SlowMotion", 0.5f);
        Assert.Equal(0.5f, p.GetComponent<AudioSource>().pitch);
    }

    [Fact]
    public void ShortBackwardSlowOrLateSwipesFailTheQte()
    {
        GameObject p = Player<QteDragNew>(g => { var q = g.GetComponent<QteDragNew>(); q.Vertical = q.UpToDown = true; });
        Animator anim = p.GetComponent<Animator>();
        // Fails opens one window, drags, then closes it with the given scene number. Position must
        // take that number and the audio must be muted.
        void Fails(int scene, float y0, float y1, int frames)
        {
            p.SendMessage("QteStart", 0);
            Assert.Equal(101, anim.GetInteger("Motion"));
            Drag(400, y0, 400, y1, frames);
            p.SendMessage("QteEnd", scene);
            Host.Run(1f);
            Assert.Equal(scene, anim.GetInteger("Position"));
            Assert.Equal(0f, p.GetComponent<AudioSource>().volume);
        }
        // The three failures are a 100-pixel drag, a drag in the opposite direction, and a
        // full-length drag spread over 160 frames.
        Fails(1, 400, 300, 4);
        Fails(2, 100, 450, 4);
        Fails(3, 400, 100, 160);
        // A drag made after QteEnd has closed the window changes nothing, so Motion stays 101 and
        // Position stays 4.
        p.SendMessage("QteStart", 0);
        p.SendMessage("QteEnd", 4);
        Host.Run(1f);
        Drag(400, 400, 400, 100, 4);
        Assert.Equal(101, anim.GetInteger("Motion"));
        Assert.Equal(4, anim.GetInteger("Position"));
        // A valid drag inside an open window sets Motion to 0 and time back to 1 without any
        // QteEnd.
        p.SendMessage("QteStart", 0);
        Drag(400, 400, 400, 100, 4);
        Host.Step();
        Assert.Equal(0, anim.GetInteger("Motion"));
        Assert.Equal(1f, Time.timeScale);
    }
}
