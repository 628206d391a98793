/*
 * Runs two polling stages. Both need the player to be left of a point and the last inventory item
 * to be named "FatherKeyy". The first stage hides the camera text and starts the farewell cinema.
 * The second, 22 units further left, hides the text again and enables this object's level fade.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class StairsToEnd : MonoBehaviour
{
	public GameObject Player;
	public GameObject CinemaBye;
	private bool once;
	
	public StairsToEnd ()
	{
		once = true;
	}

	public virtual IEnumerator Start ()
	{

		while (once) {
			if (Player.transform.position.x < this.transform.position.x ) {
				// Only the most recently added item is checked; an empty inventory fails the Count
				// test before the list is indexed.
				if (((Inventory)Camera.main.GetComponent(typeof(Inventory))).item.Count > 0 && ((Inventory)Camera.main.GetComponent(typeof(Inventory))).item[((Inventory)Camera.main.GetComponent(typeof(Inventory))).item.Count - 1].itemName == "FatherKeyy" ) {
					
					((global::Type)Camera.main.GetComponent(typeof(global::Type))).ShowText = false;
					CinemaBye.SetActive(true);
					once = false;
				}	
			}
			yield return new WaitForSeconds(0.1f);
		}
		
		while (once == false) {
			if (Player.transform.position.x < (this.transform.position.x - 22f) ) {
				if (((Inventory)Camera.main.GetComponent(typeof(Inventory))).item.Count > 0 && ((Inventory)Camera.main.GetComponent(typeof(Inventory))).item[((Inventory)Camera.main.GetComponent(typeof(Inventory))).item.Count - 1].itemName == "FatherKeyy" ) {
					
					((global::Type)Camera.main.GetComponent(typeof(global::Type))).ShowText = false;
					((FadeOutGoLevel)this.GetComponent(typeof(FadeOutGoLevel))).enabled = true;
					once = true;
				}	
			}
			yield return new WaitForSeconds(0.01f);
		}


	}
	
		

	
}
