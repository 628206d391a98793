/*
 * While isPaused is true, draws the pause menu on each GUI pass at depth -1100, in front of the
 * other menus. It picks the Persian or English skin from the "lang" preference and scales an
 * 800x480 layout to the screen before starting thePauseMenu.
 */
using UnityEngine;

[System.Serializable]
public partial class TouchPauseMenu : MonoBehaviour {

	
	public bool isPaused;
	
	
	// style properties
	
	public GUISkin newSkin;
	
	public GUISkin newSkinEng;

	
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
	
	public string Dokme41;
	public string Dokme42;
	
	public string HelpText;
	
	public float HelpHeight;
	
	public GUIStyle HelpStyle;
	
	public string Dokme1eng;
	
	public string Dokme2eng;
	
	public string Dokme3eng;
	
	public string Dokme41eng;
	public string Dokme42eng;
	
	public string HelpTexteng;
	
	public GUIStyle HelpStyleeng;
	
	
	public AudioClip SoundClip;
	
	private AudioSource SoundSource;

    
    
    public virtual void OnGUI(){ 
	if(isPaused == true){
	 
		GUI.depth = -1100;	
			
				
	 	
		// If "lang" holds neither value, the skin set by earlier GUI code stays in place.
		if(PlayerPrefs.GetString("lang") == "fa") GUI.skin= newSkin;
		if(PlayerPrefs.GetString("lang") == "eng") GUI.skin= newSkinEng;		
		
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f,Screen.height / 480F ), Vector2.zero);
		
       	StartCoroutine(thePauseMenu());
	}
	
    }
   	void Main () {
	}
}
