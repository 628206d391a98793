/*
 * Flickers every child sprite together, like a shorting light, and plays a spark sound on the
 * brighter flickers. The Shake coroutine starts again on each enable and loops until Unity stops
 * it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LightShake : MonoBehaviour {

	public float MaxAlpha;
	public Transform me;
	
	public LightShake (){
		MaxAlpha = 0.6f;
	}
	
	// Use this for initialization
	public void  OnEnable (){
		StartCoroutine ("Shake");
	}

	public IEnumerator Shake (){
		SpriteRenderer[] children = GetComponentsInChildren<SpriteRenderer>();
		// Each pass draws one alpha in [-0.3, MaxAlpha] and gives it to all children. Only draws
		// above 0.3 play "spark", and louder the brighter they are: 0.5 plays at 0.9. The next
		// pass comes 0.01 to 0.2 seconds later.
		while(1==1){
		float  randomi = Random.Range (-0.3f , MaxAlpha );
		foreach (var spriteRenderer in children){
			Color color = spriteRenderer.color;
			color.a = randomi;
			spriteRenderer.color = color;
		}
		
		if(randomi > 0.3f) if(me) 
		AudioController.Play ("spark", me, randomi  + 0.4f, 0 , 0);
		
		yield return new WaitForSeconds(Random.Range (0.01f , 0.2f ));
		}
	}
}
