/*
 * Runs a three-stage scripted store scene as one coroutine, polling the player's x position every
 * 0.01 s. The door plays its entry animation and the dialogue starts once the player is left of
 * this object. The next stage waits for the player to pass back right, then opens the gun door and
 * removes the Scar. The last stage reacts when the player goes past x -107.2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AmadoGunStore : MonoBehaviour {

	public GameObject Player;
	//Scar in shop
	public GameObject Scar;


	//Door
	public GameObject Doors;
	public GameObject wait;

	/// <summary>
	/// Toggled false, true, false to move from each loop to the next, so each stage fires once and
	/// in order.
	/// </summary>
	private bool once = false;

	public IEnumerator Start () {
		Doors.GetComponent<Animation>().Play("AmadoInStore");

		while(once == false){
			if ( Player.transform.position.x  < this.transform.position.x ){
				((Dialogue)this.GetComponent(typeof(Dialogue))).enabled = true;

				once = true;
			}
			yield return new WaitForSeconds (0.01f);
		}


		// Needs a margin of 0.5 to the right of this object, so the player must move back past the
		// point that started the dialogue.
		while(once){
			if ( Player.transform.position.x > this.transform.position.x + 0.5f) {
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				wait.SetActive (true);

				yield return new WaitForSeconds (2f);
				Doors.GetComponent<Animation>().Play("GunDoorOpen");
				// Player walking stays disabled through this 30 s wait and is not re-enabled here.
				yield return new WaitForSeconds (30f);
				((PointGo2)Player.GetComponent(typeof(PointGo2))).FacingRight = true;

				Scar.SetActive (false);
				once = false;
			}
			yield return new WaitForSeconds (0.01f);
		}

		while(once == false){
			if ( Player.transform.position.x < -107.2f ){
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				Vector3 playerPos = Player.transform.position;
				// Snaps the player to a fixed x just left of the -107.2 trigger before the hurt
				// animation, so it starts from the same spot.
				playerPos.x = -107.53f;
				Player.transform.position = playerPos;
				Doors.GetComponent<Animation>().Play("AmadoGetHurt");
				yield return new WaitForSeconds (0.27f);
				((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position",14);
				once = true;
			}
			yield return new WaitForSeconds (0.01f);
		}



	}



	public void Main (){}
}
