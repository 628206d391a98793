using UnityEngine;
using System.Collections;

[System.Serializable]
public class ifTouchHomeDoor : MonoBehaviour {

	public bool FoundKey;
	public GameObject Player;
	public GameObject HomeDoorOpen;
	
	public IEnumerator OnMouseDown () {
		// The click does nothing unless FoundKey is already true.
		if (FoundKey == true){
			while(true){
				// The player must stand within 0.5 of the door on either side.
				if ( Mathf.Abs(Player.transform.position.x - this.transform.position.x) < 0.5f ){

					((Type)Camera.main.GetComponent(typeof(Type))).ShowText = false;
					
					//Disable object script
					((ObjectSimple)this.GetComponent(typeof(ObjectSimple))).enabled = false;
					
					//Open door
					HomeDoorOpen.SetActive(true);
					// Destroying the object also ends this loop.
					Destroy(this.gameObject,0.5f);
				}
				yield return new WaitForSeconds (0.01f);
			}
		}
	}
	
	public void Main (){}
}
