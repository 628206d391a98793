using UnityEngine;
using System.Collections;

public class ShakyMove : MonoBehaviour
{
	public float ShakyAmount = 1;
	private float FirstPos;
	public float speed = 0.5f;
	private bool started;
	// The first enable comes before Start, which begins the one run; later enables begin it again.
	void OnEnable() {
		if (started) StartCoroutine(Shake());
	}
	void Start()
	{
		started = true;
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
