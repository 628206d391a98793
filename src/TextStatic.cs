/*
 * Draws a list of fixed texts and link buttons on an 800 by 480 layout scaled to the screen. When
 * "lang" is "fa" each entry's Text is shown in TextStyle, run through PersianFix with its
 * LineLength if IsPersian is set; when it is "eng" TextEng is shown in EngStyle; any other or
 * missing value draws nothing. Entries with IsLink become buttons that open Link.
 */
using UnityEngine; 
using System.Collections.Generic;


[System.Serializable]
public class TextClass
{
	public	string Text;

	public	 string TextEng;

	public	int LineLength;

	public	float xx;

	public	float yy;

	public	bool IsPersian;

	public	bool IsLink;

	public	string Link;
}

[System.Serializable]
public class TextStatic : MonoBehaviour
{

	public	List<TextClass> Textt = new List<TextClass> ();
	
	public	GUIStyle TextStyle;
	
	public	GUIStyle EngStyle;
	
	public	virtual  void  OnGUI (){
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		for (int i = 0; i < Textt.Count; i++) {
			if (PlayerPrefs.GetString("lang") == "fa") {
				if (Textt[i].IsPersian && Textt[i].IsLink == false) GUI.Label(new Rect(Textt[i].xx, Textt[i].yy, 800, 480), PersianFix.Persian.Fix(Textt[i].Text,Textt[i].LineLength), TextStyle);
				if (Textt[i].IsPersian == false && Textt[i].IsLink == false) GUI.Label(new Rect(Textt[i].xx, Textt[i].yy, 800, 480), Textt[i].Text, TextStyle);
				if (Textt[i].IsLink) {
					if (GUI.Button(new Rect(Textt[i].xx, Textt[i].yy, 800, 60), Textt[i].Text, TextStyle)) {
						Application.OpenURL(Textt[i].Link);
					}
				}
			}
			if (PlayerPrefs.GetString("lang") == "eng") {
				// "//" in TextEng marks a line break; the result is written back, so later frames
				// find nothing to replace.
				Textt[i].TextEng = Textt[i].TextEng.Replace("//", "\n");
				if (Textt[i].IsPersian && Textt[i].IsLink == false) GUI.Label(new Rect(Textt[i].xx, Textt[i].yy, 800, 480), Textt[i].TextEng, EngStyle);
				if (Textt[i].IsPersian == false && Textt[i].IsLink == false) GUI.Label(new Rect(Textt[i].xx, Textt[i].yy, 800, 480), Textt[i].TextEng, EngStyle);
				if (Textt[i].IsLink) {
					if (GUI.Button(new Rect(Textt[i].xx, Textt[i].yy, 800, 60), Textt[i].TextEng, EngStyle)) {
						Application.OpenURL(Textt[i].Link);
					}
				}
			}
		}
	}
}
