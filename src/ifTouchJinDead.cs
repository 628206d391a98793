/*
 * Opens the home door once Checkeds equals exactly 2, checking every 2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ifTouchJinDead : MonoBehaviour {

	public GameObject HomeDoor;
	public GameObject HomeDoorOpen;
	public GameObject Spark133;
	public int Checkeds; //if 2, Execute function.

	private bool once = true;


	
	public IEnumerator Start () {
		while(once == true){
			if(Checkeds == 2){ //Check!
				HomeDoor.SetActive(false);
				HomeDoorOpen.SetActive(true);
				Spark133.SetActive(true);
				once = false;
			}
			// Because of this interval, the door can open up to 2 s after Checkeds reaches 2.
			yield return new WaitForSeconds (2f);
		}

	}
	
	public void Main (){}
}
