/*
 * After a delay, plays the frame sound once, turns the object about z until its angle is 179 or
 * lower, then snaps it to exactly 180.
 */
using UnityEngine;
using System.Collections;

public class RotateInTime : MonoBehaviour
{
	public float RotateSpeed = 90;
	public float RotStartTime;
	public float timer = 0;
	bool once = true;
	IEnumerator Start()
	{
		// Counts whole seconds, so RotStartTime 2.5 waits 3.
		while (timer<RotStartTime)
		{
			timer++; yield return new WaitForSeconds(1);
		}
		while (once)
		{
			AudioController.Play("frame",1,0,0);
			once = false;
			yield return new WaitForSeconds(0.1f);
		}
		while (transform.eulerAngles.z > 179)
		{
			transform.Rotate(Vector3.back * RotateSpeed * Time.deltaTime); yield return new WaitForSeconds(0.01f);
		}
		while (!once){
			var angles = transform.eulerAngles; angles.z = 180; transform.eulerAngles = angles;  once = true; 
			yield return new WaitForSeconds(0.01f);
		}
	}
}
