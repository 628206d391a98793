/*
 * Starts a cutscene when the player passes this object, then makes Asmodus act after the dialogue.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AsmodusFirstScene : MonoBehaviour {


	public GameObject Player;

	public GameObject Asmodus;

	//Work for once
	private bool once = true;

	public IEnumerator Start () {
		while(once){
			if ( Player.transform.position.x  > this.transform.position.x ){
				((OldCameraEndScene)this.GetComponent(typeof(OldCameraEndScene))).enabled = true;
				
				// Places the player at x 72.1 and stops walking, so the cutscene always starts
				// from the same spot.
				Vector3 playerPos = Player.transform.position;
				playerPos.x = 72.1f;
				Player.transform.position = playerPos;
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position",5);
				Asmodus.SetActive (true);

				// This wait holds the dialogue back for 15 s after Asmodus appears.
				yield return new WaitForSeconds (15f);
				((Dialogue)this.GetComponent(typeof(Dialogue))).enabled = true;

				once = false;
			}
			yield return new WaitForSeconds (0.05f);
		}

		// Polls every 0.01 s until the Dialogue reports Finished, then sets the Asmodus Animator
		// Position to 1 and ends.
		while(once == false){
			if (((Dialogue)this.GetComponent(typeof(Dialogue))).Finished){
				((Animator)Asmodus.GetComponent(typeof(Animator))).SetInteger("Position",1);
				once = true;
			}
			yield return new WaitForSeconds (0.01f);
		}
	}

	
	public void Main (){}
}
