/*
 * Clicking waits WaitBeforePick seconds, adds an item named after the object to cam's Inventory,
 * plays AudioPick, then fades the sprite and destroys the object.
 */
using UnityEngine;
using System.Collections;

public class PickObjTouch: MonoBehaviour {
	public string ItemDescription;
	public string ItemDescriptionEng;
	public Texture icon;
	public Camera cam;
	public string AudioPick;
	bool once=true;
	public float WaitBeforePick;
	
	IEnumerator OnMouseDown()
	{
		yield return new WaitForSeconds(WaitBeforePick);
		// Runs once; later clicks only fade.
		while (once==true)
		{
			itemClass itemToAdd = new itemClass();
				
			((Inventory)cam.GetComponent(typeof(Inventory))).item.Add(itemToAdd);
			itemToAdd.itemName=gameObject.name;
			// The else pairs with the inner if, so without a stored lang key no description is
			// assigned.
			if (PlayerPrefs.HasKey("lang"))
			if (PlayerPrefs.GetString("lang")=="eng")
				itemToAdd.itemDesc=ItemDescriptionEng;
			else
				itemToAdd.itemDesc=ItemDescription;
			itemToAdd.itemIcon=icon;
			
			((Inventory)cam.GetComponent(typeof(Inventory))).adding=false;
			AudioController.Play(AudioPick,1,0,0);
			
			once=false;
			yield return new WaitForSeconds(0.1f);
		}
		while (true)
		{
			
			
			// Each step subtracts 3 × deltaTime, so alpha 1 falls below 0 after about a third of a
			// second of frames.
			var alpha = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a-3*Time.deltaTime;
			var color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			color.a=alpha;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=color;
		
		    if (((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a<0)
			Destroy(gameObject);
			yield return new WaitForSeconds(0.01f);
		}
   
	}
}
