/*
 * Sets this sprite's visibility from the wait flags of two LampKey objects, checking every 0.05
 * seconds. once is never cleared here, so the polling runs for as long as the coroutine lives.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SinaPassUv : MonoBehaviour {

	public GameObject Lamp;
	public GameObject UvLamp;	
	private bool once;	
	
	public SinaPassUv (){
		once = true;
	}

	public IEnumerator Start (){
		
		while(once == true){
		// Lamp waiting and UvLamp not waiting gives a faint 0.3 alpha.
		if(Lamp.GetComponent<LampKey>().wait == true && UvLamp.GetComponent<LampKey>().wait == false){
			Color color = gameObject.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			gameObject.GetComponent<SpriteRenderer>().color = color;
		}
		// The sprite is hidden whenever UvLamp is waiting, whatever Lamp's state.
		if(Lamp.GetComponent<LampKey>().wait == false && UvLamp.GetComponent<LampKey>().wait == true){
			Color color = gameObject.GetComponent<SpriteRenderer>().color;
			color.a = 0;
			gameObject.GetComponent<SpriteRenderer>().color = color;
		}
		if(Lamp.GetComponent<LampKey>().wait == true && UvLamp.GetComponent<LampKey>().wait == true){
			Color color = gameObject.GetComponent<SpriteRenderer>().color;
			color.a = 0;
			gameObject.GetComponent<SpriteRenderer>().color = color;
		}
		// With neither lamp waiting the sprite is nearly invisible at 0.03.
		if(Lamp.GetComponent<LampKey>().wait == false && UvLamp.GetComponent<LampKey>().wait == false){
			Color color = gameObject.GetComponent<SpriteRenderer>().color;
			color.a = 0.03f;
			gameObject.GetComponent<SpriteRenderer>().color = color;
		}
		yield return new WaitForSeconds(0.05f);
		}
	}
}
