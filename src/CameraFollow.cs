/*
 * Each frame eases the camera toward a point that puts target at viewport x 0.5 + Distance and at
 * target height plus Height. While target's PlayerFoot reports Run, it shrinks the main camera's
 * orthographic size toward MaxZoom - 0.15, and it grows the size back to MaxZoom otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CameraFollow : MonoBehaviour {
// camera follow script here
public bool Following = true;
public float dampTime = 0.3f;
public Transform target;
public float Height;
public float Distance;
private Vector3 point;
private Vector3 delta;
private Vector3 destination;
private float speed;
public float MaxZoom = 1.75f;
public float ZoomSpeed = 0.2f;
	public void Update () 
	{
		if (Following)
		{
			// Adding delta moves that viewport point onto the target, so Distance 0.1 keeps the
			// target at 60% of the screen width.
			delta 		= target.position - GetComponent<Camera>().ViewportToWorldPoint (new Vector3(0.5f + Distance, 0.5f, transform.position.z));
			destination 	= transform.position + delta;
			destination.y 	= target.transform.position.y + Height;
			transform.position = Vector3.Lerp (transform.position, destination, Time.deltaTime * dampTime);
			if (Camera.main && target.GetComponent<PlayerFoot>())
				if (target.GetComponent<PlayerFoot>().Run)
				{
					if (Camera.main.orthographicSize > MaxZoom-0.15f)
						Camera.main.orthographicSize -= ZoomSpeed * Time.deltaTime;
				}
				else
				{
					if (Camera.main.orthographicSize < MaxZoom-0.01f)
						Camera.main.orthographicSize += ZoomSpeed * Time.deltaTime;
					if (Camera.main.orthographicSize > MaxZoom-0.01f)
						Camera.main.orthographicSize = MaxZoom;
					}
		}			
	}
}
