/*
 * Every half second sets the CameraFollow height to NewHeight while this object's x is past
 * PositionX, and to MainHeight otherwise.
 */
using UnityEngine;
using System.Collections;

public class ChangeYCamera : MonoBehaviour {
	public float PositionX = 6;
	public float NewHeight = 0.1f;
	public float MainHeight = 0.52f;
	
	
	IEnumerator Start (){
		for (;;){
			if(transform.position.x > PositionX) ((CameraFollow)GetComponent(typeof(CameraFollow))).Height = NewHeight ;
				else ((CameraFollow)GetComponent(typeof(CameraFollow))).Height = MainHeight;
			yield return new WaitForSeconds(0.5f);
		}
	}
}
