/*
 * While the left button is held, moves this object to the cursor's world position 10 units in
 * front of Cam and adds the held time to Timer, which resets on release. FirstPos records where
 * the press happened, and Fasele, the object's distance from that point, is logged once it exceeds
 * 100.
 */
using System;
using UnityEngine;
[Serializable]
public class MouseDrag : MonoBehaviour
{
    public Camera Cam;
    public Vector3 FirstPos;
    public float Fasele;
    public float Timer;
    public MouseDrag()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // This distance is measured before the current frame's move, so it lags one frame behind
        // the object.
        Fasele = Vector3.Distance(transform.position, FirstPos);
        if (Input.GetMouseButtonUp(0))
        {
            Timer = 0;
        }
        if (Input.GetMouseButtonDown(0))
        {
            FirstPos = Cam.ScreenToWorldPoint(Input.mousePosition);
        }
        if (Input.GetMouseButton(0))
        {
            Timer = Timer + 1 * Time.deltaTime;
            transform.position = Cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z + 10));
            if (!(Fasele <= 100))
            {
                Debug.Log("Yes!!");
            }
        }
    }
    public virtual void Main()
    {
    }
}
