/*
 * Shows elapsed whole seconds as "Time" plus the count, drawn over most other GUI.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ShowTime : MonoBehaviour
{
	/// <summary>
	/// Starts at -1 because Start increments before its first wait, so 0 is shown during the first
	/// second.
	/// </summary>
	public	int Second = -1;
	
	public	GUIStyle TextStyle;
	
	public	virtual  IEnumerator  Start (){
		while (true) {
			Second++;
			yield return new WaitForSeconds(1);
		}
	}
	
	public	virtual  void  OnGUI (){
		GUI.depth = -1000;
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		GUI.Label(new Rect(0, 0, 800, 480), "Time" + Second, TextStyle);
	}
}
