/*
 * Checks every 0.2 seconds for the vase's animation end while CheckVase is on, then starts a
 * caught cutscene one time. Whether Guard still exists picks the cutscene: Cinema, with the player
 * moved and scaled into place, or Cinema2 with the player left where they are. Both versions lock
 * walking and set animator state 102.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WeSeeYou : MonoBehaviour {

	public GameObject Guard;
	public GameObject Player;
	public GameObject Vase;
	public GameObject Cinema;
	public GameObject Cinema2;
	public bool CheckVase;
	private bool once;
	
	// Use this for initialization
	public IEnumerator Start (){
		while(!once){
		// Guard uses Unity's object truth test, so a destroyed guard counts as absent. The two
		// branches therefore never both run.
		if(Guard && CheckVase == true && (Vase.GetComponent(typeof(IfTouchPlayAnimation)) as IfTouchPlayAnimation).EndAnimBool == true){
			(Player.GetComponent(typeof(PointGo2)) as PointGo2).DisableWalking = true;
			(Player.GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 102);
			Vector3 position = Player.transform.position;
			position.x = -25.23f;
			Player.transform.position = position;
			Vector3 scale = Player.transform.localScale;
			scale.x = 0.09530669f;
			Player.transform.localScale = scale;
			Cinema.SetActive(true);		
			once = true;		
		}
		if(!Guard && CheckVase == true && (Vase.GetComponent(typeof(IfTouchPlayAnimation)) as IfTouchPlayAnimation).EndAnimBool == true){
		Cinema2.SetActive(true);
		(Player.GetComponent(typeof(PointGo2)) as PointGo2).DisableWalking = true;
		(Player.GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 102);
		once = true;
		}		
		yield return new WaitForSeconds(0.2f);
		}
	}

}
