using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotateSimple : MonoBehaviour {
	public float RotateSpeed=90;
	// OnEnable starts the loop, also on the first enable, before Start would.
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
