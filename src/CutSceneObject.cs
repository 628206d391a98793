/*
 * Moves and scales this object along a half-second timeline of objectClass entries, working like
 * the other cut-scene scripts. Update computes Timer from the time since Start, takes targets and
 * a step size from each entry whose window holds it, and steps the transform toward them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class objectClass
{
    public int StartTime;

    public int EndTime;

    public float XPosition;

    public float YPosition;

    public float XScale;

    public float YScale;

    public float MoveSpeed;

    public objectClass()
    {
    }
}

[Serializable]
public class CutSceneObject : MonoBehaviour
{
    public List<objectClass> Cinematic;

    public int Timer;

    private float speed;

    private float startTime;

    private bool once;

    private int i;

    private Vector3 target;

    private Vector3 targetScale;

    private bool bul;

    public CutSceneObject()
    {
        Cinematic = new List<objectClass>();
        once = true;
    }

    public virtual void Start()
    {
        this.startTime = Time.time;
    }

    public virtual void Update()
    {
        this.Timer = (int)((Time.time - this.startTime) * 2);
        Vector3 position = this.transform.position;
        Vector3 scale = this.transform.localScale;
        for (i = 0; i < Cinematic.Count; i++)
        {
            if (Cinematic[i].StartTime <= Timer && Cinematic[i].EndTime > Timer)
            {
                target = new Vector3(Cinematic[i].XPosition, Cinematic[i].YPosition, this.transform.position.z);
                // The target z scale is 0, so localScale.z is stepped toward 0 as well.
                targetScale = new Vector3(Cinematic[i].XScale, Cinematic[i].YScale, 0f);
                speed = Cinematic[i].MoveSpeed * Time.deltaTime;
                if (once)
                {
                    once = false;
                }
            }
            if (Cinematic[i].EndTime == Timer)
            {
                once = true;
            }
        }
        this.transform.position = Vector3.MoveTowards(position, target, speed);
        // Scale uses the same step as position, MoveSpeed per second. Until an entry has run, the
        // step is zero, so neither changes.
        this.transform.localScale = Vector3.MoveTowards(scale, targetScale, speed);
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
