/*
 * Moves the camera it sits on toward the target picked by WhichOne, placing the camera Height
 * above that target.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowObject : MonoBehaviour
{
	public int WhichOne;
	public float CamSpeed;
	public Transform[] target;
	public float Height;
	private Vector3 point;
	private Vector3 delta;
	private Vector3 destination;
	private float speed;

	public FollowObject()
	{
		CamSpeed = 0.3f;
	}

	public virtual void Update()
	{
		// Viewport (0.5, 0.5) at depth 0 is the view centre on the camera plane; delta is the
		// offset from that point to the target.
		delta = target[WhichOne].position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0));
		destination = transform.position + delta;
		// y is overwritten, so the camera's height follows the target directly rather than through
		// the viewport offset.
		destination.y = target[WhichOne].transform.position.y + Height;
		// Each frame closes Time.deltaTime * CamSpeed of the gap, which is about 0.5% at 60 fps
		// with CamSpeed 0.3.
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * CamSpeed);
	}

	public virtual void Main()
	{
	}
}
