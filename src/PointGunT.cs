/*
 * Turns this object and points an arm and head toward player input. Update raycasts each touch
 * that ended this frame; on a hit it calls Click with the collider's name, and Click does not use
 * that name. Click turns this transform toward the touch point on a horizontal plane through its
 * own position, and places and shows Target. It then rotates Arm and Head to the angle from the
 * arm's screen position to the mouse position.
 */
using System;
using UnityEngine;

[Serializable]
public class PointGunT : MonoBehaviour
{
	public float ArmFixDegree;

	public GameObject Arm;

	public GameObject Head;

	public GameObject Target;

	public float DistanceTarget;

	public GameObject MoverObj;

	public float RunSpeed;

	public int i;

	public float rotateSpeed;

	private bool once;

	public PointGunT()
	{
		this.rotateSpeed = 7f;
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			for (int index = 0; index < UnityEngine.Input.touchCount; index++)
			{
				// Only touches that lift off this frame count, so holding a finger down does
				// nothing.
				if (UnityEngine.Input.touches[index].phase == TouchPhase.Ended)
				{
					Ray ray = Camera.main.ScreenPointToRay(UnityEngine.Input.touches[index].position);
					Debug.Log(Camera.main.ScreenPointToRay(UnityEngine.Input.touches[index].position));
					RaycastHit hit;
					if (Physics.Raycast(ray, out hit, 100f))
					{
						this.Click(hit.collider.gameObject.name);
					}
				}
			}
		}
	}

	public virtual void Click(string name)
	{
		Touch[] touches = UnityEngine.Input.touches;
		for (int index = 0, count = touches.Length; index < count; index++)
		{
			Plane plane = new Plane(Vector3.up, this.transform.position);
			Ray ray = Camera.main.ScreenPointToRay(touches[index].position);
			float distance = 0;
			// Target gets the touch's screen pixel coordinates as its world position.
			Target.transform.position = touches[index].position;
			if (plane.Raycast(ray, out distance))
			{
				Vector3 point = ray.GetPoint(distance);
				Quaternion lookRotation = Quaternion.LookRotation(point - this.transform.position);
				// The Slerp moves only part of the way per call. At rotateSpeed 7 and a 0.016 s
				// frame that is about 0.11, so one tap turns the object about 11% toward the
				// point.
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, lookRotation, this.rotateSpeed * Time.deltaTime);
			}
		}
		Target.SetActive(true);
		Vector3 armScreenPos = Camera.main.WorldToScreenPoint(Arm.transform.position);
		Vector3 direction = UnityEngine.Input.mousePosition - armScreenPos;
		// Atan2 gives degrees measured from screen right: a mouse straight above the arm gives 90.
		// Only the arm also adds ArmFixDegree.
		float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
		// The once latch means only the first press sets "Position" to 100.
		if (UnityEngine.Input.GetMouseButtonDown(0) || UnityEngine.Input.GetMouseButtonDown(1))
		{
			if (!this.once)
			{
				this.once = true;
				((Animator) this.GetComponent(typeof(Animator))).SetInteger("Position", 100);
			}
		}
		Arm.transform.localRotation = Quaternion.AngleAxis(angle + this.ArmFixDegree, Vector3.forward);
		Head.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
	}
}
