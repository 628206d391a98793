/*
 * Draws a four-button menu under a logo, with Persian labels from the inspector or fixed English
 * labels depending on the "lang" preference. On each GUI pass, OnGUI picks the skin, scales an
 * 800x480 layout to the screen, draws the logo and starts theFirstMenu. The coroutine lays out the
 * buttons. A click plays the clip, nudges that button down briefly, waits out the clip and then
 * loads a scene or opens an external link. Escape returns to the main menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ExtraMenu : MonoBehaviour {

	public GUISkin newSkin;
	
	public GUISkin ENGSkin;
	
	
	public int FaseleLeft;
	
	public int FaseleUp;
	
	public int FaseleDokme1;
	
	public int FaseleDokme2;
	
	public int FaseleDokme3;
	
	public int FaseleDokme4;
	public int ErtefaDokme;
	
	public int TulDokme;
	
	public string Dokme1;
	
	public string Dokme2;
	
	public string Dokme3;
	
	public string Dokme4;
	
	
	public Texture aTexture;
	
	public int FaseleLeftLogo;
	
	public int FaseleUpLogo;
	public int ErtefaLogo;
	
	public int TulLogo;
	
	public AudioClip SoundClip;

	private AudioSource SoundSource;
	
	public float MizaneSeda;

	
	public void Awake() { 
		// The source is created at runtime, so its volume comes from MizaneSeda and looping is
		// turned off here rather than in the scene.
		SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		SoundSource.GetComponent<AudioSource>().volume = MizaneSeda;
		SoundSource.loop=false;
	}
	
	public IEnumerator theFirstMenu() {
		
		
		if(PlayerPrefs.GetString("lang") == "fa"){
			// Every button is drawn before the first yield, so the layout runs inside the OnGUI
			// call that started the coroutine; code after a yield runs later, outside the GUI
			// pass.
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme1 + FaseleUp, TulDokme,ErtefaDokme),PersianFix.Persian.Fix(Dokme1,99),string.Empty)) {
				// The clip is started only when nothing is playing, so a quick second click does
				// not restart it.
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				// Moving the button down 3 units for 0.1 seconds gives a pressed look, and the
				// matching subtraction brings it back to its set place.
				FaseleDokme1 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme1 -= 3;
				// Waiting for the clip's length lets the click sound finish before the scene
				// changes.
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.LoadLevel("05.Help");
				
			}
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme2 + FaseleUp, TulDokme,ErtefaDokme),PersianFix.Persian.Fix(Dokme2,99),string.Empty)) {
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				FaseleDokme2 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme2 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.LoadLevel("06.Credit");
			}
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme3 + FaseleUp, TulDokme,ErtefaDokme),PersianFix.Persian.Fix(Dokme3,99),string.Empty)) {
				if(SoundSource.isPlaying == false){
					
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				FaseleDokme3 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme3 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.LoadLevel("07.About");
			}
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme4 + FaseleUp, TulDokme,ErtefaDokme),PersianFix.Persian.Fix(Dokme4,99),string.Empty)) {
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				
				FaseleDokme4 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme4 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.OpenURL("bazaar://collection?slug=by_author&aid=ralvimex");
				
			}
		}
		// This branch matches the Persian one but uses fixed English labels instead of Dokme1 to
		// Dokme4.
		if(PlayerPrefs.GetString("lang") == "eng"){
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme1 + FaseleUp, TulDokme,ErtefaDokme),"HELP",string.Empty)) {
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				FaseleDokme1 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme1 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.LoadLevel("05.Help");
				
			}
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme2 + FaseleUp, TulDokme,ErtefaDokme),"CREDIT",string.Empty)) {
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				FaseleDokme2 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme2 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.LoadLevel("06.Credit");

			}
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme3 + FaseleUp, TulDokme,ErtefaDokme),"CONTACT US",string.Empty)) {
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				FaseleDokme3 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme3 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.LoadLevel("07.About");

			}
			if (GUI.Button(new Rect(FaseleLeft,FaseleDokme4 + FaseleUp, TulDokme,ErtefaDokme),"BUY EPISODES",string.Empty)) {
				if(SoundSource.isPlaying == false){
					SoundSource.clip=SoundClip;
					SoundSource.Play();
				}
				
				FaseleDokme4 += 3;
				yield return new WaitForSeconds(0.1f);
				FaseleDokme4 -= 3;
				yield return new WaitForSeconds(SoundSource.clip.length);
				Application.OpenURL("bazaar://collection?slug=by_author&aid=ralvimex");
				
			}
		}

	}
	void OnGUI(){
		if(PlayerPrefs.GetString("lang") == "fa"){
			GUI.skin = newSkin;
			// The scale maps the 800x480 design onto the screen; on a 1600x960 screen, for
			// example, every rect is doubled.
			GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f,Screen.height / 480F ), Vector2.zero);
			GUI.DrawTexture(new Rect(FaseleLeftLogo ,FaseleUpLogo , TulLogo, ErtefaLogo), aTexture, ScaleMode.StretchToFill,true,10f);
			// A new coroutine starts on each GUI pass; when no button was clicked it ends at once,
			// and it only lives on to wait and change scenes after a click.
			StartCoroutine(theFirstMenu());

		}else{
			GUI.skin = ENGSkin;
			GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f,Screen.height / 480F ), Vector2.zero);
			GUI.DrawTexture(new Rect(FaseleLeftLogo ,FaseleUpLogo , TulLogo, ErtefaLogo), aTexture, ScaleMode.StretchToFill,true,10f);
			StartCoroutine(theFirstMenu());
		}
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("03.MainMenu");
		}

	}

	void Main () {
	}
}
