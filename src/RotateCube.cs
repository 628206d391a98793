/*
 * Turns the object around its local up and right axes by a fixed number of degrees per step. A
 * step runs at most once a frame, so at 60 fps the default 0.1 gives about 6 degrees a second on
 * each axis.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RotateCube : MonoBehaviour {

	public float RotateYSpeed;
	public float RotateXSpeed;
	
	public RotateCube (){
		RotateYSpeed = 0.1f;
		RotateXSpeed = 0.1f;
	}

	public IEnumerator Start (){
		while(1==1){
			transform.Rotate (Vector3.up * RotateYSpeed);
			transform.Rotate (Vector3.right * RotateXSpeed);
			yield return new WaitForSeconds(0.01f);
		}
	}
}
