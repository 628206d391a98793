/*
 * Draws currentWord as a Persian-shaped label in a 728x125 area at the top left of an 800x480
 * scaled layout, at depth -1000, and passes Limit to PersianFix.
 */
using UnityEngine;

[System.Serializable]
public class LilyDiary : MonoBehaviour {

	public GUIStyle TextStyle;
	
	private string currentWord = string.Empty;
	
	public int Limit;

	public void OnGUI(){
		
		GUI.depth = -1000;
		
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f,Screen.height / 480F ), Vector2.zero);
		
		GUI.Label(new Rect(0,0,728,125),PersianFix.Persian.Fix(currentWord,Limit),TextStyle);
		
	}
	void Start () {
		
		
	}
	
	void Update () {
		
		
	}
	void Main () {
	}
}
