/*
 * Every half second, sets the main camera's CameraFollow Height to NewHeight while the camera is
 * right of PositionX, and to MainHeight otherwise.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ControlHeightFollow : MonoBehaviour
{
public float PositionX = 6.0f;
public float NewHeight = 0.1f;
public float MainHeight = 0.52f;
public IEnumerator Start ()
{
		while(true)
		{
		if (Camera.main)
			if (Camera.main.transform.position.x > PositionX)
				Camera.main.GetComponent<CameraFollow>().Height = NewHeight;
			else
				Camera.main.GetComponent<CameraFollow>().Height = MainHeight;
				// The wait sits outside both ifs, so the loop yields even when there is no main
				// camera.
				yield return new WaitForSeconds (0.5f);
		}
}
}
