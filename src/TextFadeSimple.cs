/*
 * Plays a fixed sequence of captions as soon as the object starts. Start picks the next line from
 * Text or TextEng by the "lang" preference and begins the text coroutine, which fades it in, holds
 * PauseForSeconds, fades it out, then clears currentWord and calls Start again for the next line.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextFadeSimple : MonoBehaviour
{
	private int h = 0;
	
	private string currentWord = string.Empty;
	
	private int j = -1;            
	
	public	float xx = 0;                        
	
	public	float yy = 0;                     
	
	public	float PauseForSeconds;          
	
	private float textAlpha;                
	
	public	float FadeSpeed = 0.1f;                        
	
	private bool once = true;               
	
	private int numbers = 0;                
	
	public	GUIStyle TextStyle;
	
	public	GUIStyle TextStyleEng;
	
	public	string[] Text;

	public	string[] TextEng;
	
	public	virtual void  Start (){
		for (int i = 0; i < Text.Length; i++) {
			if (currentWord == string.Empty){
				j++;
				if (PlayerPrefs.HasKey("lang"))
				{
					if (PlayerPrefs.GetString("lang") == "eng") currentWord = ((TextFadeSimple)gameObject.GetComponent(typeof(TextFadeSimple))).TextEng[j];
					else currentWord = ((TextFadeSimple)gameObject.GetComponent(typeof(TextFadeSimple))).Text[j];
				}
				StartCoroutine(text());                        
			}
		}
	}
	 
	public virtual void OnGUI ()
	{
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
			// Each step waits at least a frame and adds FadeSpeed times that frame's time, so a
			// full fade takes about 1/FadeSpeed seconds, e.g. 10 s at the default 0.1.
			textAlpha += FadeSpeed * Time.deltaTime;                        
			yield return new WaitForSeconds(0.01f);
		}                        
		yield return new WaitForSeconds(PauseForSeconds);                
		while (textAlpha > 0) {
			textAlpha -= FadeSpeed * Time.deltaTime;                        
			yield return new WaitForSeconds(0.01f);
		}                
		numbers++;                
		if (numbers < Text.Length) {
			currentWord = string.Empty;
			Start();
		}                
		// Once every line has been shown, numbers equals Text.Length and only this component is
		// removed, not the object.
		if (numbers > Text.Length - 1) Object.Destroy(this);                
	}
}
