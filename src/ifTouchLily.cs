/*
 * Clicking the lily starts a poll every 0.1 seconds. It waits until the player is within 0.5 units
 * horizontally and in mid-animation, then plays a pickup sound and hides the sprite. It then adds
 * an inventory item, activates the second camera and destroys this object.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class ifTouchLily : MonoBehaviour
{
	public GameObject Player;
	public Camera MainCam;
	public GameObject SecondCam;
	public bool once;
	public string ObjectName;
	public string ItemDescription;
	public string ItemDescriptionEng;
	public Texture icon;

	private bool once2;

	public ifTouchLily ()
	{
		once = true;
	}

	public virtual IEnumerator OnMouseDown ()
	{
		while (once) {
			if (Mathf.Abs(Player.transform.position.x - this.transform.position.x) < 0.5f) {
				((global::Type)MainCam.GetComponent(typeof(global::Type))).ShowText = false;
				if (((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation) {
					AudioController.Play("pickup" , 1 , 0 , 0);
					((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).enabled = false;
					// Each click starts a new coroutine, so once2 stops a second one from adding
					// the item twice.
					if (once2 == false) {
						itemClass itemToAdd = new itemClass ();
						((Inventory)MainCam.GetComponent(typeof(Inventory))).item.Add(itemToAdd);
						itemToAdd.itemName = ObjectName;
						// With no saved "lang" key, the description stays at its default; "eng"
						// selects the English text, and any other value selects the local text.
						if (PlayerPrefs.HasKey("lang")) {
							if (PlayerPrefs.GetString("lang") == "eng") {
								itemToAdd.itemDesc = ItemDescriptionEng;
							} else {
								itemToAdd.itemDesc = ItemDescription;
							}
						}
						itemToAdd.itemIcon = icon;
						((Inventory)MainCam.GetComponent(typeof(Inventory))).adding = false;
						once2 = true;
					}

					yield return new WaitForSeconds(1);

					SecondCam.SetActive(true);
					
					yield return new WaitForSeconds(0.5f);
					
					Destroy(this.gameObject);
					once = false;
				}
			}
				
			yield return new WaitForSeconds(0.1f);
		}
	}
}
