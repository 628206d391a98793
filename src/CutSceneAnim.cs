/*
 * Drives an object through a timed list of animClass entries. Update counts half-seconds since
 * Start. For each entry whose window holds that count, it sets the target position, scale and
 * alpha and their step sizes, and moves toward them where the Move, Scale and Colors flags allow.
 * An entry's first frame also starts its Animator state. A flag showing whether the target x is
 * less than 0.1 to the right of the object feeds the Animator's Stop parameter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class animClass
{
    public int StartTime;

    public int EndTime;

    public string AnimName;

    public float SpeedAnim;

    public float XPosition;

    public float YPosition;

    public float MoveSpeed;

    public float XScale;

    public float YScale;

    public float ScaleSpeed;

    public float Alpha;

    public float AlphaSpeed;

    public animClass()
    {
    }
}

[Serializable]
public class CutSceneAnim : MonoBehaviour
{
    public List<animClass> Cinematic;

    public int Timer;

    public bool Move;

    public bool Scale;

    public bool Colors;

    private Animator anim;

    private float Mspeed;

    private float Sspeed;

    private float Aspeed;

    private float startTime;

    private bool once;

    private int i;

    private Vector3 target;

    private Vector3 targetScale;

    private float targetAlpha;

    private bool bul;

    public CutSceneAnim()
    {
        Cinematic = new List<animClass>();
        once = true;
    }

    public virtual void Start()
    {
        this.anim = (Animator)this.GetComponent(typeof(Animator));
        this.startTime = Time.time;
    }

    public virtual void Update()
    {
        if (this.anim)
        {
            // This passes the value computed in the previous frame, so Stop lags one frame behind.
            anim.SetBool("Stop", bul);
        }
        // Half-second ticks, truncated: 3.7 s after Start gives 7.
        this.Timer = (int)((Time.time - this.startTime) * 2);
        Vector3 position = this.transform.position;
        Vector3 scale = this.transform.localScale;
        float alpha = default(float);
        if (this.GetComponent<Renderer>())
        {
            alpha = this.GetComponent<Renderer>().material.color.a;
        }
        for (i = 0; i < Cinematic.Count; i++)
        {
            // A window includes StartTime and excludes EndTime. When windows overlap, the later
            // entry in the list wins because it writes the targets last.
            if (Cinematic[i].StartTime <= Timer && Cinematic[i].EndTime > Timer)
            {
                target = new Vector3(Cinematic[i].XPosition, Cinematic[i].YPosition, this.transform.position.z);
                targetScale = new Vector3(Cinematic[i].XScale, Cinematic[i].YScale, this.transform.localScale.z);
                targetAlpha = Cinematic[i].Alpha;
                Mspeed = Cinematic[i].MoveSpeed * Time.deltaTime;
                Sspeed = Cinematic[i].ScaleSpeed * Time.deltaTime;
                Aspeed = Cinematic[i].AlphaSpeed * Time.deltaTime;
                // once is shared by all entries. It is cleared when a clip starts and set again
                // when Timer equals any entry's EndTime, so back-to-back entries each start their
                // own clip.
                if (once)
                {
                    if (anim)
                    {
                        anim.Play(Cinematic[i].AnimName, -1);
                        anim.CrossFade(Cinematic[i].AnimName, 0.1f, -1, 0f);
                        anim.speed = Cinematic[i].SpeedAnim;
                    }
                    once = false;
                }
            }
            if (Cinematic[i].EndTime == Timer)
            {
                once = true;
            }
        }
        // Before any entry runs, the targets are zero but so are the steps, so nothing moves.
        // After the last entry ends, its targets and last steps stay in use.
        if (Move)
        {
            this.transform.position = Vector3.MoveTowards(position, target, Mspeed);
        }
        if (Scale)
        {
            this.transform.localScale = Vector3.MoveTowards(scale, targetScale, Sspeed);
        }
        if (Colors)
        {
            // Colors needs a Renderer; the starting alpha was read from the same material above.
            float newAlpha = Mathf.MoveTowards(alpha, targetAlpha, Aspeed);
            Color color = this.GetComponent<Renderer>().material.color;
            color.a = newAlpha;
            this.GetComponent<Renderer>().material.color = color;
        }
        if (!(target.x - position.x >= 0.1f))
        {
            bul = true;
        }
        else
        {
            bul = false;
        }
    }

    public virtual void Main()
    {
    }
}
