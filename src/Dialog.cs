/*
 * Plays a timed list of subtitle lines in Persian or English, chosen by the "lang" preference,
 * typing each one out letter by letter and clearing it CleanTime seconds later. Update turns
 * elapsed time into ticks; when nothing is shown and an entry's TextTime matches the tick, it
 * advances j and starts TypeText and Timerr. OnGUI draws currentWord faded by textAlpha.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class texttClass2
{
	public int TextTime = 0;
	public string Text = "";
	public string TextEng = "";
}
[System.Serializable]
public class TextTypeAutoFade : MonoBehaviour {
	
	public List<texttClass2> AutoText = new List<texttClass2>();
	
	private int h;
	private string word;
	private string currentWord = string.Empty;
	private int i;
	private int j = -1;
	private float startTime;
	public GUIStyle TextStyle;
	public GUIStyle TextStyleEng;
	public int Timer;
	public float xx;
	public float yy;
	public float letterPause;
	public float CleanTime;	
	public float textAlpha;
	void Start(){
		startTime = Time.time + 0;
	}
	void Update () {
		// Ticks are half-seconds since Start, so TextTime 6 fires three seconds in.
		Timer = (int)((Time.time - startTime)*2);
		for(i = 0; i < AutoText.Count; i++){
			
			// This runs once per entry, so with 5 entries alpha climbs 0.5 per second and reaches
			// 1 two seconds after Timerr resets it.
			textAlpha += 0.1f *Time.deltaTime;
			if(PlayerPrefs.GetString("lang") == "fa"){
				if(currentWord == string.Empty && AutoText[i].TextTime == Timer){
					if(j < AutoText.Count - 1) j += 1;
					word = AutoText[j].Text;
					StartCoroutine(TypeText(word));
					StartCoroutine(Timerr());


					
				}
			}
			if(PlayerPrefs.GetString("lang") == "eng"){
				
				if(currentWord == string.Empty && AutoText[i].TextTime == Timer){
					if(j < AutoText.Count - 1) j += 1;
					word = AutoText[j].TextEng;
					StartCoroutine(TypeText(word));
					StartCoroutine(Timerr());
				}
				
			}
			
		}
		// For example, with a last TextTime of 10 and CleanTime 2, the component removes itself
		// once the tick passes 16.
		if(Timer > AutoText[AutoText.Count - 1].TextTime + (CleanTime*3)){
			Destroy(this);
		}

	}
	IEnumerator TypeText(string compareWord)
	{
		currentWord = string.Empty;
		foreach(char letter in word.ToCharArray())
		{
			if(word != compareWord){
				break;
			}
			currentWord += letter;
			yield return new WaitForSeconds(Random.Range(0f,letterPause));
			
		}
	}
	public virtual void OnGUI(){
		
		GUI.depth = -990;
		
		var color = GUI.color;
		color.a = textAlpha;
		GUI.color = color;
		
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f,Screen.height / 480F ), Vector2.zero);
		if(PlayerPrefs.GetString("lang") == "fa") GUI.Label(new Rect(xx,yy,800,50),PersianFix.Persian.Fix(currentWord,99),TextStyle);
		if(PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx,yy,800,50),currentWord,TextStyleEng);
		
	}

	public IEnumerator Timerr(){
		textAlpha = 0;
		yield return new WaitForSeconds(CleanTime);
		currentWord = string.Empty;
	}
	void Main () {
	}
}
