/*
 * Draws a full-screen black overlay in OnGUI whose alpha moves with fadeDir. After WaitTime in
 * Start, or once an attached Dialogue reports Finished, fadeOut fades to black and hands rendering
 * from this object's camera to MainCamera with its menus and inventory back on. It then lets
 * Player walk, toggles the listed objects, fades back in and deactivates this object.
 */
using UnityEngine;
using System.Collections;

//script to end the scene before the ending...
[System.Serializable]
public class CameraEndScene : MonoBehaviour
{
public float WaitTime;
public GameObject Player;
public Camera MainCamera;
public bool DisableWalk = true;
public GameObject[] ObjToActive;
public GameObject[] ObjToDeactive;
private float fadeSpeed = 1;
private int drawDepth = -1000;
/// <summary>
/// Alpha starts at 1 and fadeDir at 0, so the screen stays black until FadeIn (at Start) or
/// fadeOut changes direction.
/// </summary>
private float alpha = 1.0f;
private int fadeDir;
private bool once;
private bool once1;
public bool FadeIn;
public IEnumerator Start () 
{
if (FadeIn) fadeDir = -1;
yield return new WaitForSeconds (WaitTime);
StartCoroutine(fadeOut());
}
public void Update()
{
	if (gameObject.GetComponent<Dialogue>() && !once && gameObject.GetComponent<Dialogue>().Finished)
	{
		StartCoroutine(fadeOut());
		once = true;
	}
}

public void OnGUI(){
	
	// At fadeSpeed 1 a full fade takes about a second, which is about 0.017 per frame at 60 fps.
	alpha += fadeDir * fadeSpeed * Time.deltaTime;
	alpha = Mathf.Clamp01(alpha);
	GUI.color = new Color(0, 0, 0, alpha);
    GUI.depth = drawDepth;
    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
    // Snapping near each end skips the slow last steps of the fade.
    if (alpha > 0.9f && fadeDir == 1)
    	alpha = 1.0f;
    if (alpha < 0.02f && fadeDir == -1)
    	alpha = 0.0f;
}
public IEnumerator fadeOut ()
{
	fadeDir = 1;
	// The 1.9 second wait outlasts that fade, so the camera swap happens under full black.
	yield return new WaitForSeconds (1.9f);
	gameObject.GetComponent<Camera>().enabled=false;
	if (MainCamera)
	{
		MainCamera.GetComponent<Camera>().enabled = true;
		MainCamera.GetComponent<TouchPauseMenu>().enabled=true;
		MainCamera.GetComponent<Type>().ShowText = true;
		MainCamera.GetComponent<Inventory>().Showing = true;
	}
	if (Player)
	{
		Player.GetComponent<PointGo2>().cutanim=0;
		Player.GetComponent<PointGo2>().DisableWalking = false;
	}
	for (int i=0; i < ObjToActive.Length; i++)
		if (ObjToActive!=null)
			ObjToActive[i].SetActive(true);
	for (int j=0; j < ObjToDeactive.Length; j++)
		if (ObjToDeactive!=null)
		 	ObjToDeactive[j].SetActive(false);
	fadeDir = -1;
	yield return new WaitForSeconds (1.9f);
	gameObject.SetActive(false);
}
}
