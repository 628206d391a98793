/*
 * Runs a cinematic as a chain of phases in the Start coroutine, where flipping the once flag ends
 * each loop, while OnGUI draws the fade overlay from alpha and fadeDir. It waits for LetsStart or
 * for Player to pass this object's x, then hides the gameplay camera and controls, drops Player
 * and OtherCharacter out of view and shows CinemaObjects. After the Dialogue finishes, it fades to
 * black and restores gameplay with the characters moved to the cinema markers. It then fades back
 * in and deactivates this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CinematicCTRL : MonoBehaviour 
{
public bool LetsStart;
public bool ComeFromLeft;
public GameObject CinemaObjects;
public GameObject Player;
public GameObject PlayerCinema;
public GameObject OtherCharacter;
public GameObject OtherCinema;
public GameObject MainCamera;
public GameObject CinemaCamera;
public int AnimPosNumber;
public Texture2D fadeOutTexture;
public float fadeSpeed = 2.0f;
private int drawDepth = -1000;
private float alpha;
private int fadeDir;
private bool once = true;
private bool GuiShow = false;
public GameObject ObjToActive;
public GameObject ObjToDeactive;
public GameObject MusicPlayerObj;
public IEnumerator Start () 
{
	// Phase one polls every 0.02 seconds. Several of the trigger checks below can pass in the same
	// pass, and each one repeats the same setup.
	while(once)
	{
		if (LetsStart)
		{
			GuiShow = true;
			// Starting at full black with fadeDir -1 hides the cut to the cinematic and then fades
			// it in.
			alpha = 1.0f;
			fadeDir = -1;
			if (MusicPlayerObj)
				MusicPlayerObj.GetComponent<MusicRandom>().enabled = false;
			GetComponent<Animator>().SetInteger("Position", AnimPosNumber);
			Player.GetComponent<PointGo2>().DisableWalking = true;
			MainCamera.GetComponent<Inventory>().Showing = false;
			MainCamera.GetComponent<TouchPauseMenu>().enabled = false;
			MainCamera.GetComponent<CameraFollow>().enabled = false;
			MainCamera.GetComponent<Camera>().enabled = false;
			Vector3 playerPos = Player.transform.position;
			// The 100 unit drop takes the character off screen; it is never raised back, because
			// phase three copies x and y from PlayerCinema instead.
			playerPos.y = Player.transform.position.y - 100;
			Player.transform.position = playerPos;
			if (OtherCharacter)
			{
				Vector3 otherPos = OtherCharacter.transform.position;
				otherPos.y = OtherCharacter.transform.position.y - 100;
				OtherCharacter.transform.position = otherPos;
			}
			CinemaObjects.SetActive(true);
			once = false;
		}
		// With ComeFromLeft set, the cinematic fires once Player is right of this object; the
		// check at the next branch handles the mirrored case, with Player to the left.
		if (ComeFromLeft)
		{
		if (Player.transform.position.x > transform.position.x)
		{
			GuiShow = true;
			alpha = 1.0f;
			fadeDir = -1;
			if (MusicPlayerObj)
				MusicPlayerObj.GetComponent<MusicRandom>().enabled = false;
			GetComponent<Animator>().SetInteger("Position", AnimPosNumber);
			Player.GetComponent<PointGo2>().DisableWalking = true;
			MainCamera.GetComponent<Inventory>().Showing = false;
			MainCamera.GetComponent<TouchPauseMenu>().enabled = false;
			MainCamera.GetComponent<CameraFollow>().enabled = false;
			MainCamera.GetComponent<Camera>().enabled = false;
			Vector3 playerPos = Player.transform.position;
			playerPos.y = Player.transform.position.y - 100;
			Player.transform.position = playerPos;
			if (OtherCharacter)
			{
				Vector3 otherPos = OtherCharacter.transform.position;
				otherPos.y = OtherCharacter.transform.position.y - 100;
				OtherCharacter.transform.position = otherPos;
			}
			CinemaObjects.SetActive(true);
			once = false;
		}
		}
		if (!ComeFromLeft)
		if (Player.transform.position.x < transform.position.x)
		{
			GuiShow = true;
			alpha = 1.0f;
			fadeDir = -1;
			if (MusicPlayerObj)
				MusicPlayerObj.GetComponent<MusicRandom>().enabled = false;
			GetComponent<Animator>().SetInteger("Position", AnimPosNumber);
			Player.GetComponent<PointGo2>().DisableWalking = true;
			MainCamera.GetComponent<Inventory>().Showing = false;
			MainCamera.GetComponent<TouchPauseMenu>().enabled = false;
			MainCamera.GetComponent<CameraFollow>().enabled = false;
			MainCamera.GetComponent<Camera>().enabled = false;
			Vector3 playerPos = Player.transform.position;
			playerPos.y = Player.transform.position.y - 100;
			Player.transform.position = playerPos;
			if (OtherCharacter)
			{
				Vector3 otherPos = OtherCharacter.transform.position;
				otherPos.y = OtherCharacter.transform.position.y - 100;
				OtherCharacter.transform.position = otherPos;
			}
			CinemaObjects.SetActive(true);
			once = false;
		}
		yield return new WaitForSeconds (0.02f);
	}
	
	while (!once)
	{
		// Phase two needs a Dialogue component on this object and checks it every 0.01 seconds.
		if (GetComponent<Dialogue>().Finished)
		{
			// At fadeSpeed 2, alpha climbs from 0 to 1 in about half a second, sooner because of
			// the snap at 0.9.
			fadeDir = 1;
			once = true;
		}
		yield return new WaitForSeconds (0.01f);
	}
	
	while(once)
	{
	// Phase three; the clamp and the snap in OnGUI set alpha to exactly 1, so this check is
	// reached.
	if (alpha >= 1)
	{
		if (MusicPlayerObj)
			MusicPlayerObj.GetComponent<MusicRandom>().enabled = true;
		Player.GetComponent<PointGo2>().DisableWalking = false;
		// x and y are copied separately, so the camera keeps its own z.
		Vector3 cameraPos = MainCamera.transform.position;
		cameraPos.x = PlayerCinema.transform.position.x;
		MainCamera.transform.position = cameraPos;
		cameraPos = MainCamera.transform.position;
		cameraPos.y = PlayerCinema.transform.position.y;
		MainCamera.transform.position = cameraPos;
		MainCamera.GetComponent<Inventory>().Showing = true;
		MainCamera.GetComponent<TouchPauseMenu>().enabled = true;
		MainCamera.GetComponent<Type>().ShowText = true;
		MainCamera.GetComponent<CameraFollow>().enabled = true;
		Vector3 playerPos = Player.transform.position;
		playerPos.x = PlayerCinema.transform.position.x;
		Player.transform.position = playerPos;
		playerPos = Player.transform.position;
		playerPos.y = PlayerCinema.transform.position.y;
		Player.transform.position = playerPos;
		if (OtherCharacter)
		{
			Vector3 otherPos = OtherCharacter.transform.position;
			otherPos.x = OtherCinema.transform.position.x;
			OtherCharacter.transform.position = otherPos;
			
			otherPos = OtherCharacter.transform.position;
			otherPos.y = OtherCinema.transform.position.y;
			OtherCharacter.transform.position = otherPos;
			OtherCharacter.SetActive(true);
		}
		CinemaObjects.SetActive(false);
		if (ObjToActive)
			ObjToActive.SetActive(true);
		if (ObjToDeactive)
			ObjToDeactive.SetActive(false);
		MainCamera.GetComponent<Camera>().enabled = true;
		once = false;
	}
	yield return new WaitForSeconds (0.01f);
	}
	// Phase four holds the black screen for one second, then starts the fade in; the body runs
	// once because once turns true.
	while (!once)
	{
		yield return new WaitForSeconds (1);
		fadeDir = -1;
		once = true;
		yield return new WaitForSeconds (0.01f);
	}
	
	while (once)
	{
		// Phase five waits until OnGUI has brought alpha down to 0 through the clamp and the snap
		// below 0.02.
		if (alpha <=0)
			{
				gameObject.SetActive(false);
				once = false;
			}
			yield return new WaitForSeconds (0.01f);
	}

}

public void OnGUI ()
{
	// Until GuiShow is set, alpha is never advanced, so no fade moves before the cinematic starts.
	if (GuiShow)
	{
	alpha += fadeDir * fadeSpeed* Time.deltaTime;
	alpha = Mathf.Clamp01(alpha);
	GUI.color = new Color(0, 0, 0, alpha);
    GUI.depth = drawDepth;
    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    if (alpha > 0.9f && fadeDir == 1)
    	alpha = 1.0f;
    if (alpha < 0.02f && fadeDir == -1)
    	alpha = 0.0f;
    }
}
}
