using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotateSimple : MonoBehaviour {
	public float RotateSpeed=90;
	bool started;
	// Use this for initialization
	IEnumerator Start () {
		started = true;
		while (true) {
			transform.Rotate (Vector3.back * RotateSpeed);
			yield return new WaitForSeconds (0.01f);
		}
	}
	// The first enable comes before Start, whose loop turns the object; later enables start Again.
	void OnEnable(){
		if (started) StartCoroutine (Again ());
	}

	public IEnumerator Again () {
		while (true) {
			transform.Rotate (Vector3.back * RotateSpeed);
			yield return new WaitForSeconds (0.01f);
		}
	}

}
