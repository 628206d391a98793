/*
 * Plays a clicked object's monologue, fading each AutoText entry in, holding it, then fading it
 * out, in English or the other language by the "lang" preference. OnMouseDown picks the next entry
 * while currentWord is empty and starts the text coroutine; when a line ends it clears currentWord
 * and calls OnMouseDown again while numbers is below the list count. OnGUI draws currentWord at
 * textAlpha and calls text2 to rewind while a ZoomIfTouchDresser on the object has once set.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic;


[System.Serializable]
public class texttClass
{
	public	string Text;

	public	string TextEng;
}

[System.Serializable]
public class TextFadeMonolog : MonoBehaviour
{ 
	private int h = 0;    
	private string currentWord = string.Empty;
	/// <summary>
	/// Index of the entry shown; -1 before the first pick so it reads index 0.
	/// </summary>
	private int j = -1;
	public	float xx = 0;                        
	public	float yy = 0;                     
	public	float PauseForSeconds;
	private float textAlpha;
	public	float FadeSpeed = 0.1f;
	private bool once = true;
	/// <summary>
	/// Counts lines that have finished fading out.
	/// </summary>
	private int numbers=0;
	
	public	GUIStyle TextStyle;
	
	public	GUIStyle TextStyleEng;
	
	public	List<texttClass> AutoText = new List<texttClass>();
	
	public virtual void OnMouseDown (){
		for (int i = 0; i < AutoText.Count; i++) {
			if (currentWord == string.Empty){
				j++;
				if (PlayerPrefs.HasKey("lang"))
				{
					if (PlayerPrefs.GetString("lang") == "eng") currentWord = ((TextFadeMonolog)gameObject.GetComponent(typeof(TextFadeMonolog))).AutoText[j].TextEng;
					else currentWord = ((TextFadeMonolog)gameObject.GetComponent(typeof(TextFadeMonolog))).AutoText[j].Text;
				}
				StartCoroutine(text()); 
			}
		}
	}
	 
	public virtual void OnGUI ()
	{
		if (GetComponent(typeof(ZoomIfTouchDresser)) && ((ZoomIfTouchDresser)GetComponent(typeof(ZoomIfTouchDresser))).once) text2();
		
		GUI.depth = -990;
		Color guiColor = GUI.color;
		guiColor.a = textAlpha;
		GUI.color = guiColor;
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		if (PlayerPrefs.HasKey("lang"))
		{
			if (PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx, yy, 800, 50), currentWord, TextStyleEng); else GUI.Label(new Rect(xx, yy, 800, 50), PersianFix.Persian.Fix(currentWord,99), TextStyle);
		}
	}
	public virtual IEnumerator  text (){                
		while (textAlpha < 1) {
			textAlpha += FadeSpeed * Time.deltaTime;                        
			yield return new WaitForSeconds(0.01f); 
		}                        
		yield return new WaitForSeconds(PauseForSeconds);                
		while (textAlpha > 0) {
			textAlpha -= FadeSpeed * Time.deltaTime;                        
			yield return new WaitForSeconds(0.01f);
		}                
		numbers++;
		if ( numbers < AutoText.Count ) {
			currentWord = string.Empty;
			OnMouseDown();
		}  
	}
	
	public virtual void text2 (){
		     
		currentWord = string.Empty;
		numbers = 0;
         
		j = -1;
	}

}
