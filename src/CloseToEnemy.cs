/*
 * Draws a full-screen black overlay whose alpha follows fadeDir, and the first time a fade-in
 * passes 0.9 alpha, loads the 01.SunChurch scene one second later. DoWithDelay disables the pause
 * menu and plays the enemy animation after a second. finishit starts that fade after four seconds.
 */
using UnityEngine;
using System.Collections;

public class CloseToEnemy : MonoBehaviour {
	public GameObject Player;
	public GameObject Enemy;
	public GameObject MainCamera;
	public GameObject SecondCam;
	public GameObject SecondCamCtrl;
	public GameObject Blood;
	public GameObject AudioObject;
	private bool once;
	private bool once2=true;
	private bool second;	
	public  Texture2D fadeOutTexture;
	public  float fadeSpeed = 1.0f;
	private int drawDepth = -1000;
	public float alpha = 1.0f;
	private int fadeDir;
	private bool yebar;
	
	void OnGUI (){
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);
		GUI.color = new Color(0,0,0, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
		// once2 stops the scene load from being scheduled again on every later GUI call, since
		// OnGUI can run several times per frame.
		if (alpha > 0.9f && fadeDir == 1  && once2==true){
			alpha = 1.0f;
			StartCoroutine(GoLevel());
			once2 = false;
		}
	}
	
	IEnumerator DoWithDelay(){		
		yield return new WaitForSeconds(1f);
		((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false;					//for fighting scene
		((Animation)Enemy.GetComponent(typeof(Animation))).Play();
	}
	IEnumerator finishit(){
		yield return new WaitForSeconds(4f);                                                                //for fighting scene
		fadeDir = 1;
	}
	IEnumerator GoLevel(){
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("01.SunChurch");
	}
}
