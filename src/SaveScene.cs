/*
 * Marks the current scene as the resume point as soon as the object loads, then flashes a "Save"
 * caption. Awake writes the scene name under "GameLevel" and saves it at once; Start's coroutine
 * fades the caption in after WaitToShow, holds it TimeToShow seconds, fades it out and destroys
 * the object, while OnGUI draws it each frame at guiAlpha.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class SaveScene : MonoBehaviour
{
	public	float WaitToShow = 2;
	public	float TimeToShow = 3;
	public	float xx = 48;
	public	float yy = 384;
	public	GUIStyle TextStyle;
	private float guiAlpha;
	
	private bool once;
	
	public virtual void  Awake (){
		PlayerPrefs.SetString("GameLevel", Application.loadedLevelName);
		PlayerPrefs.Save();
	}
	
	public virtual IEnumerator  Start (){
		guiAlpha = 0;
		yield return new WaitForSeconds(WaitToShow);
		while (!once) {
			// Each step adds 0.01 and waits at least one frame, so a fade takes about 100 frames,
			// e.g. roughly 1.7 s at 60 fps.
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
	
	public virtual void  OnGUI (){
		GUI.depth = -1100;
		Color guiColor = GUI.color;
		guiColor.a = guiAlpha;
		GUI.color = guiColor;
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		GUI.Button(new Rect(xx, yy, 0, 0), "Save", TextStyle);
	}
}
