/*
 * Records a stroke drawn with the mouse. While the left button is held, AddPoint samples the
 * cursor every 0.1 s and appends its world position to myPoints, and Update copies those points
 * into the LineRenderer every frame. Releasing the button stops the sampling and clears myPoints,
 * so the next frame sets zero vertices and the line disappears.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(LineRenderer))]
public class LineDraw : MonoBehaviour
{
    public LineRenderer lineRenderer;
    public Vector3[] myPoints;
    public LineDraw()
    {
    }
    public virtual void Start()
    {
        lineRenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
        lineRenderer.SetWidth(0.2f, 0.2f);
    }
    public virtual void Update()
    {
        if (myPoints != null)
        {
            lineRenderer.SetVertexCount(myPoints.Length);
            {
                int i = 0;
                for (; i < myPoints.Length; i++)
                {
                    lineRenderer.SetPosition(i, myPoints[i]);
                }
            }
        }
        else
        {
            lineRenderer.SetVertexCount(0);
        }
        if (Input.GetMouseButtonDown(0))
        {
            // The first sample comes 0.1 s after the press, then one every 0.1 s until the button
            // is released.
            InvokeRepeating("AddPoint", 0.1f, 0.1f);
        }
        if (Input.GetMouseButtonUp(0))
        {
            CancelInvoke();
            myPoints = null;
        }
    }
    public virtual void AddPoint()
    {
        // Grows myPoints by one entry: the old points are copied across, and i ends at the old
        // length, which is the index of the new slot (0 when myPoints was null).
        Vector3[] new_array = null;
        int i = 0;
        if (myPoints == null)
        {
            new_array = new Vector3[1];
        }
        else
        {
            new_array = new Vector3[myPoints.Length + 1];
            i = 0;
            for (; i < myPoints.Length; i++)
            {
                new_array[i] = myPoints[i];
            }
        }
        Vector3 mousepos = Input.mousePosition;
        // Screen positions have z 0, so z 10 places the point 10 units in front of the Camera on
        // this object.
        mousepos.z = 10;
        new_array[i] = GetComponent<Camera>().ScreenToWorldPoint(mousepos);
        myPoints = new Vector3[new_array.Length];
        i = 0;
        for (; i < myPoints.Length; i++)
        {
            myPoints[i] = new_array[i];
        }
    }
    public virtual void Main()
    {
    }
}
