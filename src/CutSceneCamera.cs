/*
 * Moves and zooms this orthographic camera along a half-second timeline of CameraClass entries.
 * Each frame, the entry whose window holds Timer sets the zoom target and the speeds. A follow
 * entry enables CameraFollow and only sets its Height, while any other entry sets a fixed target
 * position and disables CameraFollow. Position and orthographic size are then stepped toward their
 * targets every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CameraClass
{
    public int StartTime;

    public int EndTime;

    public float XPosition;

    public float YPosition;

    public float MoveSpeed;

    public float targetZoom;

    public float ZoomSpeed;

    public bool follow;

    public CameraClass()
    {
    }
}

[Serializable]
public class CutSceneCamera : MonoBehaviour
{
    private Camera Cameraa;

    public List<CameraClass> Cinematic;

    private float ZoomSpeed;

    private float targetZooming;

    public int Timer;

    private float speed;

    private float startTime;

    private bool once;

    private int i;

    private Vector3 target;

    private bool bul;

    public CutSceneCamera()
    {
        Cinematic = new List<CameraClass>();
        once = true;
    }

    public virtual void Start()
    {
        this.startTime = Time.time;
    }

    public virtual void Update()
    {
        Camera cam = this.GetComponent<Camera>();
        this.Timer = (int)((Time.time - this.startTime) * 2);
        Vector3 position = this.transform.position;
        float sizee = cam.orthographicSize;
        for (i = 0; i < Cinematic.Count; i++)
        {
            if (Cinematic[i].StartTime <= Timer && Cinematic[i].EndTime > Timer)
            {
                targetZooming = Cinematic[i].targetZoom;
                // Follow entries need a CameraFollow component, and Height is rewritten on every
                // frame of the window.
                if (Cinematic[i].follow)
                {
                    ((CameraFollow)cam.GetComponent(typeof(CameraFollow))).Height = Cinematic[i].YPosition;
                }
                else
                {
                    target = new Vector3(Cinematic[i].XPosition, Cinematic[i].YPosition, this.transform.position.z);
                }
                ZoomSpeed = Cinematic[i].ZoomSpeed;
                speed = Cinematic[i].MoveSpeed * Time.deltaTime;
                // The CameraFollow switch happens on an entry's first frame only. For follow
                // entries the camera's current x is written back into that entry's XPosition.
                if (once)
                {
                    once = false;
                    if (Cinematic[i].follow)
                    {
                        if ((CameraFollow)cam.GetComponent(typeof(CameraFollow)))
                        {
                            ((CameraFollow)cam.GetComponent(typeof(CameraFollow))).enabled = true;
                        }
                        Cinematic[i].XPosition = cam.transform.position.x;
                    }
                    else
                    {
                        if ((CameraFollow)cam.GetComponent(typeof(CameraFollow)))
                        {
                            ((CameraFollow)cam.GetComponent(typeof(CameraFollow))).enabled = false;
                        }
                    }
                }
            }
            if (Cinematic[i].EndTime == Timer)
            {
                once = true;
            }
        }
        // This also runs during follow entries, still pulling toward the last fixed target (the
        // zero vector if there was none). speed is already scaled by deltaTime, and ZoomSpeed is
        // scaled on the next line, so both are per second.
        this.transform.position = Vector3.MoveTowards(position, target, speed);
        cam.orthographicSize = Mathf.MoveTowards(sizee, targetZooming, ZoomSpeed * Time.deltaTime);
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
