using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotateSimple : MonoBehaviour {
	public float RotateSpeed=90;
	// Use this for initialization
	IEnumerator Start () {
		while (true) {
			transform.Rotate (Vector3.back * RotateSpeed);
			yield return new WaitForSeconds (0.01f);
		}
	}
	void OnEnable(){
		StartCoroutine (Again ());
	}

	public IEnumerator Again () {
		while (true) {
			transform.Rotate (Vector3.back * RotateSpeed);
			yield return new WaitForSeconds (0.01f);
		}
	}

}
