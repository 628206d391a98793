using UnityEngine;
using System.Collections;

public class ShakyMove : MonoBehaviour
{
	public float ShakyAmount = 1;
	private float FirstPos;
	public float speed = 0.5f;
	// OnEnable starts the one run, also on the first enable, before Start would.
	void OnEnable() {
		StartCoroutine(Shake());
	}
	IEnumerator Shake()
	{
		// Each run takes the current y as its centre.
		FirstPos = transform.position.y;
		while (true)
		{
			var pos = transform.position;
			pos.y = Random.Range(FirstPos-ShakyAmount, FirstPos+ShakyAmount);
			transform.position = pos;
			yield return new WaitForSeconds(Random.Range(0.001f,speed));
		}
	}
}
