/*
 * Switches between two wind loops as the player crosses this object's x position, checking every
 * 0.1 seconds. once2 records that the player was last on the left, so each crossing triggers one
 * swap with a one-second fade. Starting on the right plays nothing until the first move to the
 * left, and being exactly level changes nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WindDesert : MonoBehaviour {

	public GameObject Player;
	private bool once;
	private bool once2;
	
	public IEnumerator Start (){
		while(!once){
		if(Player.transform.position.x < transform.position.x){if(once2 == false){
			AudioController.Play ("wind1"   );
			AudioController.Stop ("wind2" ,  1  );
			once2 = true;
		}}
		
		if(Player.transform.position.x > transform.position.x){if(once2 == true){
			AudioController.Play ("wind2"   );
			AudioController.Stop ("wind1" ,  1  );
			once2 = false;
		}}
		yield return new WaitForSeconds(0.1f);
		}
	}
}
