/*
 * While Following is true, eases this object each frame toward a point Height below Target, with z
 * held at 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Follower : MonoBehaviour
{
	public bool Following;
	public float dampTime;
	public Transform Target;
	public float Height;
	private Vector3 point;
	private Vector3 delta;
	private Vector3 destination;
	private float speed;

	public Follower()
	{
		Following = true;
		dampTime = 0.3f;
	}

	public virtual void Update()
	{
		if (Following)
		{
			// Each frame covers Time.deltaTime * dampTime of the remaining distance, so a larger
			// dampTime follows faster; 0.3 at 60 fps moves about 0.5% per frame.
			transform.position = Vector3.Lerp(transform.position, new Vector3(Target.position.x, Target.position.y - Height, 0), Time.deltaTime * dampTime);
		}
	}

	public virtual void Main()
	{
	}
}
