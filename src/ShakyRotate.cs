using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class ShakyRotate : MonoBehaviour
{
	public	float ShakyAmount = 1;
	
	public	float speed = 0.5f;
	
	private float RotateSpeed;
	
	private bool started;
	
	// The first enable comes before Start, which begins the one loop; later enables begin it again.
	public	virtual  void  OnEnable (){
		if (started) StartCoroutine(Shake());
	}
	
	public	virtual  void  Start (){
		started = true;
		StartCoroutine(Shake());
	}
	
	public	virtual  IEnumerator  Shake (){
		while (true) {
			// Random spin rate in -ShakyAmount..ShakyAmount per second, applied for one frame.
			RotateSpeed = Random.Range(0 - ShakyAmount, 0 + ShakyAmount);
			transform.Rotate(Vector3.back*RotateSpeed*Time.deltaTime);
			// speed is the longest pause between jolts, in seconds.
			yield return new WaitForSeconds(Random.Range(0.001f, speed));
		}
	}
}
