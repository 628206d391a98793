using UnityEngine;
using System.Collections;

[System.Serializable]
public class ifTouchFridge : MonoBehaviour {

	public string ItemDescription;
	public string ItemDescriptionEng;
	public Texture icon;
	public string AudioPick;
	public Camera Cam2;
	public GameObject Player;

	public bool once;
	int sec = 0;
	
	// Fading
	
	public Texture2D fadeOutTexture; // the texture that will overlay the screen. This can be a black image, a blank white image or something more creative.
	public float fadeSpeed = 1f;	// the fading speed 
	private int drawDepth = -1000;	// the texture's order in the draw hierarchy : a low number means it renders on top
	public float alpha = 1.0f; 	// the texture's alpha value between 0 and 1 (Opaque)
	private int fadeDir = 0; 	// the direction to fade: in = -1 or out = 1 (Fade)
	
	//Work for checking

	public IEnumerator OnMouseDown () {
		// Polls every 0.1 s until the player is within 0.5 units on x. Setting once ends the loop,
		// so the item is added only once.
		while(once == false){
			if ( Mathf.Abs(Player.transform.position.x - this.transform.position.x) < 0.5f ){
				((FadeControl)Camera.main.GetComponent(typeof(FadeControl))).enabled = true; //Active Script FadeControl
				StartCoroutine(((FadeControl)Camera.main.GetComponent(typeof(FadeControl))).fadeOut()); //Start fade
				((Type)Cam2.GetComponent(typeof(Type))).ShowText = false; //Hide text
				AudioController.Play(AudioPick,1f,0f,0f);
				once = true;
				// Waits 1 s so the fade and pick sound play before the item reaches the inventory.
				yield return new WaitForSeconds (1f); //Wait for pick it
				itemClass itemToAdd = new itemClass(); //Add item
				((Inventory)Cam2.GetComponent(typeof(Inventory))).item.Add(itemToAdd);		//Add item
				itemToAdd.itemName = this.gameObject.name;		//Add name
				// With no saved "lang" key, neither description is assigned.
				if (PlayerPrefs.HasKey("lang"))
					if(PlayerPrefs.GetString("lang") == "eng") //Check lang
						itemToAdd.itemDesc = ItemDescriptionEng;	//Add translate.
					else
						itemToAdd.itemDesc = ItemDescription;	//Add desc.
				itemToAdd.itemIcon = icon; 	//Add icon
				((Inventory)Cam2.GetComponent(typeof(Inventory))).adding = false; //Display
			}
			yield return new WaitForSeconds (0.1f);
		}
		while(true){
			((Type)Cam2.GetComponent(typeof(Type))).ShowText = true; //Active text again
			// Alpha drops by 3 per second of frame time, so from 1 it passes 0 after about a third
			// of a second. The object is destroyed 3 s after that.
			float effects = this.GetComponent<SpriteRenderer>().color.a - (3f * Time.deltaTime);
			Color renderveri = this.GetComponent<SpriteRenderer>().color;
			renderveri.a = effects;
			this.GetComponent<SpriteRenderer>().color = renderveri;
			//Destroy item
			if( GetComponent<SpriteRenderer>().color.a < 0 )
				Destroy(this.gameObject,3f);

			yield return new WaitForSeconds (0.01f);
		}
	}


	
	public void Main (){}
}
