/*
 * Keeps a black overlay until LiliFlower is gone, then hides the main camera with its pause menu,
 * text and inventory, and after WaitTime fades back to them. Start polls every 0.05 s, and OnGUI
 * moves the overlay alpha each frame in the direction fadeDir gives. fadeOut can also be started
 * with Escape when CanPassScene is set. It fades to black, restores the camera components after
 * 1.9 s, resets the player's cutanim to 0 and deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class CameraLilyCard : MonoBehaviour { 
	public float WaitTime;
	public GameObject Player;
	public Camera MainCamera;
	public GameObject LiliFlower;
	public GameObject ObjToDeActive;
	public GameObject ObjToActive;
	public  Texture2D fadeOutTexture;
	public  float fadeSpeed = 1.0f;
	private int drawDepth = -1000;
	public float alpha = 1.0f;
	private int fadeDir;
	private bool once=false;
	public bool FadeIn;
	public bool CanPassScene;
		
	IEnumerator Start (){
		while(!once){
			// Unity's implicit bool check is false for a destroyed object as well as a null one,
			// so this branch runs once the flower has been removed.
			if (!LiliFlower){
						if (ObjToDeActive) ObjToDeActive.SetActive(false);
						if (ObjToActive) ObjToActive.SetActive(true);
					((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false;
					((Type)MainCamera.GetComponent(typeof(Type))).ShowText = false;
					((Inventory)MainCamera.GetComponent(typeof(Inventory))).Showing = false;
					((Camera)MainCamera.GetComponent(typeof(Camera))).enabled = false;
					if (this.FadeIn) fadeDir = -1;
				yield return  new WaitForSeconds(WaitTime);
					StartCoroutine(fadeOut	());
				once = true;
			}
			yield return  new WaitForSeconds(0.05f);
		}
	}
	void Update (){
		if (Input.GetKeyDown(KeyCode.Escape) && CanPassScene) StartCoroutine(fadeOut());
	}
	void OnGUI (){
		// With fadeSpeed 1, alpha changes by one per second, so a full fade takes about a second,
		// while fadeDir 0 leaves alpha where it is.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);
		GUI.color = new Color(0,0,0, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
		// These snaps finish a fade once alpha is within reach of its end value.
		if (alpha > 0.9f && fadeDir == 1 )alpha = 1.0f;
		if (alpha < 0.02f && fadeDir == -1)alpha = 0.0f;
	}
	IEnumerator  fadeOut (){
		fadeDir = 1;
		yield return  new WaitForSeconds(1.9f);
		((Camera)MainCamera.GetComponent(typeof(Camera))).enabled = true;
		((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = true;
		((Type)MainCamera.GetComponent(typeof(Type))).enabled = true;
		((Type)MainCamera.GetComponent(typeof(Type))).ShowText = true;
		((Inventory)MainCamera.GetComponent(typeof(Inventory))).enabled = true;
		((Inventory)MainCamera.GetComponent(typeof(Inventory))).Showing = true;
		((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
		gameObject.SetActive(false);
	}
}
