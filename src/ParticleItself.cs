/*
 * Animates one particle forever. It fades in from near zero and then out again, and on reaching
 * zero it waits briefly and restarts at its starting position and scale with a small jitter. On
 * each step it also spins, rises and shrinks at rates scaled by a random speed chosen per
 * particle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ParticleItself : MonoBehaviour {

private bool once = true;
	public float speed;
	IEnumerator Start () {
		
	float Randomy = Random.Range(-2f,2f);
	float RandomMoveSpeed = Random.Range(1f,2f);

	Color col = GetComponent<SpriteRenderer>().color;
	// Starts just above zero so the respawn check doesn't fire on the first pass.
	col.a=0.0001f;
	GetComponent<SpriteRenderer>().color=col;
	Vector3 FirstPosition = transform.localPosition;
	Vector3 FirstSCale = transform.localScale;
	while (true) {
		if (GetComponent<SpriteRenderer>().color.a<=0) {
			yield return new WaitForSeconds(Random.Range (0.01f,0.3f));
			float RandomFix = Random.Range (-0.2f,0.2f);
		transform.position = new Vector3(FirstPosition.x+RandomFix,FirstPosition.y+RandomFix,0);
			transform.localScale = new Vector3(FirstSCale.x+RandomFix,FirstSCale.y+RandomFix,0);
			col = GetComponent<SpriteRenderer>().color;
			col.a=0.0001f;
			GetComponent<SpriteRenderer>().color=col;
			once=true;
		}
		if (once==true)
		if (GetComponent<SpriteRenderer>().color.a<1) {

			if (GetComponent<SpriteRenderer>().color.a>=0.1f) {
				// Fade-in stops once alpha reaches 0.1. With speed 1 that takes about 5 s of frame
				// time, and fading out at half the rate takes about 10 s.
				once=false;
			}
			col = GetComponent<SpriteRenderer>().color;
			col.a+=0.02f*RandomMoveSpeed*Time.deltaTime;
			GetComponent<SpriteRenderer>().color=col;
		}

		if (!once){
			
			col = GetComponent<SpriteRenderer>().color;
			col.a-=0.01f*RandomMoveSpeed*Time.deltaTime;
			GetComponent<SpriteRenderer>().color=col;
		}

		// Randomy, from -2 to 2, sets both the spin direction and its rate.
		transform.Rotate (Vector3.back * speed * Randomy * Time.deltaTime);
		transform.position = new Vector3(transform.position.x,transform.position.y+0.1f*RandomMoveSpeed*Time.deltaTime,transform.position.z);
		transform.localScale = new Vector3(transform.localScale.x-0.02f*RandomMoveSpeed*Time.deltaTime,transform.localScale.y,transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x,transform.localScale.y-0.02f*RandomMoveSpeed*Time.deltaTime,transform.localScale.z);
		yield return new WaitForSeconds(0.01f);
	}
	}
}
