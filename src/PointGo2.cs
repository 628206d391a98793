using UnityEngine;

/// <summary>Walking by tap, on the Player.</summary>
[System.Serializable]
[RequireComponent(typeof(Animator))]
public class PointGo2 : MonoBehaviour
{
    /// <summary>What the last tap that moved the player landed on (Objects and IfTouchCouch read it).</summary>
    public static RaycastHit2D hit;
    /// <summary>Set by Objects while a door fades: taps do not move the player.</summary>
    public static bool typekon;
    /// <summary>True while the player walks or runs to a tapped point.</summary>
    public bool AnimBool;
    public bool DisableRun;
    public bool DisableWalking;
    /// <summary>False: looking toward +x (localScale.x above 0); true: toward -x. Set by another script, it turns the player.</summary>
    public bool FacingRight;
    /// <summary>True once the player has arrived at the tapped object; the next tap clears it.</summary>
    public bool MidAnimation;
    /// <summary>The cutscene animation, sent to the Animator's "Position" when it changes; 0 or below = none. While above 0, no walking.</summary>
    public int cutanim;
    public Transform MainCamera;

    // A tapped object is reached this far in front of it; a second tap this soon after the first runs;
    // a step by another script up to Slide a frame (IfTouchCouch's slide) is no move.
    const float WalkSpeed = 1f, RunSpeed = 2.5f, Reach = 0.15f, DoubleTap = 0.4f, Slide = 0.1f;
    const int Idle = 0, WalkPosition = 1, RunPosition = 8;
    float goX, lookX, lastTap = -1f, placedX;
    bool toObject, running, faced, moved;
    int lastCut;

    public void Update()
    {
        Animator anim = GetComponent<Animator>();
        // Another script moved the player (a door, a new place): the walk ends, and the tap pressed meanwhile is dropped.
        if (Input.GetMouseButtonDown(0)) moved = false;
        if (Mathf.Abs(transform.position.x - placedX) > Slide) moved = true;
        if (AnimBool && (DisableWalking || cutanim > 0 || moved)) Halt(anim);
        if (FacingRight != faced) Turn();
        if (cutanim != lastCut)
        {
            anim.SetInteger("Position", cutanim);
            lastCut = cutanim;
        }
        if (Input.GetMouseButtonUp(0) && !DisableWalking && cutanim <= 0 && !moved && !typekon && Camera.main && !Paused()) Tap();
        if (AnimBool) Walk(anim);
        placedX = transform.position.x;
        PlayerFoot foot = GetComponent<PlayerFoot>();
        if (foot) foot.Run = AnimBool && running;
    }

    bool Paused()
    {
        TouchPauseMenu menu = Camera.main.GetComponent<TouchPauseMenu>();
        return menu && menu.isPaused;
    }

    void Tap()
    {
        Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        hit = Physics2D.Raycast(point, Vector2.zero);
        toObject = hit.collider != null;
        lookX = toObject ? hit.transform.position.x : point.x;
        float dx = lookX - transform.position.x;
        goX = toObject && Mathf.Abs(dx) <= Reach ? transform.position.x : lookX - Mathf.Sign(dx) * (toObject ? Reach : 0f);
        running = !DisableRun && Time.time - lastTap < DoubleTap;
        lastTap = Time.time;
        MidAnimation = false;
        AnimBool = true;
        Face(lookX);
    }

    void Walk(Animator anim)
    {
        Vector3 pos = transform.position;
        pos.x = Mathf.MoveTowards(pos.x, goX, (running ? RunSpeed : WalkSpeed) * Time.deltaTime);
        transform.position = pos;
        if (pos.x != goX)
        {
            anim.SetInteger("Position", running ? RunPosition : WalkPosition);
            return;
        }
        Face(lookX);
        Halt(anim);
        MidAnimation = toObject;
    }

    // Stops walking; the idle pose comes back unless a caller has already set its own.
    void Halt(Animator anim)
    {
        int p = anim.GetInteger("Position");
        if (p == WalkPosition || p == RunPosition) anim.SetInteger("Position", Idle);
        AnimBool = false;
        running = false;
    }

    void Face(float x)
    {
        float dx = x - transform.position.x;
        if (dx == 0) return;
        FacingRight = dx < 0;
        Turn();
    }

    void Turn()
    {
        faced = FacingRight;
        Vector3 scale = transform.localScale;
        scale.x = (FacingRight ? -1 : 1) * Mathf.Abs(scale.x);
        transform.localScale = scale;
    }
}
