/*
 * Shows the strings in Text one at a time as Persian captions. A left click while nothing is shown
 * advances j, types the next string into currentWord, and starts Timer, which clears the caption
 * 20 seconds later so the next click works.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextTypeClick : MonoBehaviour {
	
	public float xx;
	public float yy;
	private float letterPause;
	private string word;
	private string currentWord = string.Empty;
	public GUIStyle TextStyle;
	public string[] Text;
	private int i;
	private int j = -1;
	void Update () {
		
		for(i = 0; i < Text.Length; i++){
			if(currentWord == string.Empty && Input.GetMouseButtonDown(0)){
				// j stops at the last index, so clicks after the end replay the last string.
				if(j < Text.Length - 1) j++;
				
				word = Text[j];
				StartCoroutine(TypeText(word));
				StartCoroutine(Timer());
				
			}
			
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
			yield return new WaitForSeconds(letterPause);
			
		}
	}
	public virtual void OnGUI(){
		
		GUI.depth = -1000;
		
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f,Screen.height / 480F ), Vector2.zero);
		GUI.Label(new Rect(xx,yy,800,50),PersianFix.Persian.Fix(currentWord,99),TextStyle);
		
	}

	public IEnumerator Timer(){
		yield return new WaitForSeconds(20);
		currentWord = string.Empty;
		
	}
	void Main () {
	}
}
