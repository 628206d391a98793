/*
 * After the dialogue on DialogObject finishes, fades the screen to black, zooms its camera in and
 * loads the next scene. Update starts Do once, and Do sets the fade direction after 6 s. OnGUI
 * then raises alpha each frame. When alpha passes 0.99 and the FadeOutAudio volume is under 0.01,
 * Update starts GoLevel once, which loads the scene 2 s later.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class AmadoTakeOrder : MonoBehaviour {

	public GameObject DialogObject;

	private bool once = false;
	/// <summary>
	/// Stops Update from starting GoLevel again on later frames while the fade and audio conditions
	/// still hold.
	/// </summary>
	private bool once2 = false;

	public Texture2D fadeOutTexture;
	private float fadeSpeed;
	public float alpha = 0; 
	private int fadeDir = 0; 

	public AmadoTakeOrder(){

		// At 0.1 per second a full fade from 0 to 1 takes about 10 s.
		this.fadeSpeed = 0.1f;

	}

	public void Update () {


		if(((Dialogue)DialogObject.GetComponent(typeof(Dialogue))).Finished){
			if(once == false){
				StartCoroutine (Do());
				this.GetComponent<Animation>().CrossFade("AmadoGunDown",0.5f);
				once = true;
			}
		 // Shrinks the size by 0.035 per second while it is above 1, for example from 5 to 1 in
		 // about 114 s.
		 if(((Camera)DialogObject.GetComponent(typeof(Camera))).orthographicSize > 1)
			((Camera)DialogObject.GetComponent(typeof(Camera))).orthographicSize = ((Camera)DialogObject.GetComponent(typeof(Camera))).orthographicSize - 0.035f * Time.deltaTime;
		}

		if( alpha > 0.99f && once2 == false && ((FadeOutAudio)this.GetComponent(typeof(FadeOutAudio))).Volume < 0.01f ){
			once2 = true;
			StartCoroutine (GoLevel());
		}
	}

	public IEnumerator Do () {
		yield return new WaitForSeconds (6f);
		((FadeOutAudio)this.GetComponent(typeof(FadeOutAudio))).enabled = true;
		fadeDir = 1;
	}

	public IEnumerator GoLevel () {
		yield return new WaitForSeconds (2f);
		Application.LoadLevel("03.SunChurch");
	}


		
	public void OnGUI (){
		// fadeDir is 0 until Do sets it, so alpha does not change before then.
		alpha += fadeDir * fadeSpeed * Time.deltaTime; // Fading
		alpha = Mathf.Clamp01 (alpha); //Make sure the value stay between 0 and 1
		
		GUI.color = new Color (0, 0, 0, alpha); // Set alpha of texture
		GUI.depth = -1000; // Draw texture to the front
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture); // Draw Texture //Draw fade
		// Reset
		if(alpha > 0.99f && fadeDir == 1)
			alpha = 1;
		if(alpha < 0.02f && fadeDir == -1){
			alpha = 0;
			this.enabled = false;
		}
	}

	public void Main (){}
}
