/*
 * Shows Text as a caption that fades in after WaitToShow seconds, stays TimeToShow seconds, fades
 * out and then destroys the whole object. The once flag moves the coroutine from the fade-in loop
 * to the fade-out loop, and OnGUI draws at guiAlpha each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextPrompt : MonoBehaviour
{
	public	float WaitToShow = 2;
	public	float TimeToShow = 3;
	public	float xx = 48;
	public	float yy = 384;
	public	string Text;
	public	GUIStyle TextStyle;
	
	private float guiAlpha;
	
	private bool once;
	
	public	virtual  IEnumerator  Start (){
		guiAlpha = 0;
		yield return new WaitForSeconds(WaitToShow);
		while (!once) {
			if (guiAlpha < 1)guiAlpha += 0.01f;
			else {
				guiAlpha = 1;
				once = true;
			}
			yield return new WaitForSeconds(0.01f);
		}
		yield return new WaitForSeconds(TimeToShow);
		while (once) {
			if (guiAlpha > 0)guiAlpha -= 0.01f;
			else {
				guiAlpha = 0;
				once = false;
				Object.Destroy(gameObject);
			}
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	public	virtual  void  OnGUI (){
		GUI.depth = -1100;
		Color guiColor = GUI.color;
		guiColor.a = guiAlpha;
		GUI.color = guiColor;
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		GUI.Button(new Rect(xx, yy, 0, 0), Text, TextStyle);
	}
}
