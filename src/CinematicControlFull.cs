/*
 * Starts a cinematic. With StartBy set to OnEnable it freezes the player and can hide it, set its
 * facing, animation and X, and swap MainCam's follow for CinemaCam. It also reveals the
 * ActiveAtFirst and DeactiveAtEnd sprites. With EndScenebool, CinemaCam takes over following and
 * the pause menu and text are hidden. OnGUI draws a black overlay that starts opaque and clears,
 * and FadeAudio darkens it again while lowering the global volume before loading LevelToGo.
 */
using UnityEngine;
using System.Collections;

public enum StartWay {OnEnable,OnMouseDown}

public class CinematicControlFull : MonoBehaviour
{
	public StartWay StartBy;
	
	public bool UseMainCam;
	public bool DestroyAtEnd;
	public bool DisableCollider = true;
	public bool HidePlayer;
	public bool HideInventory;
	public bool FaceChange;
	public bool FaceToRight;
	public GameObject Player;
	public GameObject MainCam;
	public GameObject CinemaCam;
	public GameObject ActiveAtFirst;
	public GameObject ActiveAtEnd;
	public GameObject DeactiveAtEnd;
	public float PlayerXEnd;
	
	public int AnimNumber;
	public bool SetAnimNumAtEnd = true;
	
	//--
	private bool once = true;
	private int drawDepth = -1000;
	/// <summary>
	/// Together with fadeDir -1, the overlay begins fully black and clears at about fadeSpeed per
	/// second.
	/// </summary>
	private float alpha = 1;
	private int fadeDir = -1;
	
	public bool EndScenebool;
	public float fadeSpeed = 1;
	public string AudioName;
	public string LevelToGo;
	
	public GameObject MusicPlayerObj;
	//--
	
	IEnumerator Start ()
	{
		if(StartBy == StartWay.OnEnable)
		{
		yield return new WaitForSeconds(0.1f);
		
		Player.GetComponent<Animator>().SetInteger("Position",AnimNumber);
		
		Player.GetComponent<PointGo2>().DisableWalking = true;
		
		// The Player object is deactivated, but GetComponent still returns its components, so the
		// lines below keep working on it.
		if(HidePlayer)
		Player.SetActive(false);
		if(HideInventory)
		MainCam.GetComponent<Inventory>().Showing = false;
		
		if(FaceChange)
		{
		if(FaceToRight == false)
		{
		// A negative X scale mirrors the player to face left; the whole scale is overwritten, so
		// any other size is lost.
		Player.transform.localScale = new Vector3(-1,1,1);
		}
		
		if(FaceToRight)
		{
		Player.transform.localScale = new Vector3(1,1,1);
		}
		}
		
		
		if(MainCam)
		MainCam.GetComponent<CameraFollow>().enabled = false;
		
		CinemaCam.SetActive(true);
		CinemaCam.GetComponent<Camera>().enabled = true;
		
		if(AnimNumber != 0)
		{
		Player.GetComponent<Animator>().SetInteger("Position",AnimNumber);
		}
		
		if(PlayerXEnd != 0)
		{
		Player.transform.position = new Vector3(PlayerXEnd,Player.transform.position.y,Player.transform.position.z);
		}
		
		if(ActiveAtFirst)
		{
		ActiveAtFirst.GetComponent<Animator>().enabled = true;	
		ActiveAtFirst.GetComponent<SpriteRenderer>().enabled = true;	
		}
		
		if(DeactiveAtEnd)
		{
		DeactiveAtEnd.GetComponent<Animator>().enabled = true;	
		DeactiveAtEnd.GetComponent<SpriteRenderer>().enabled = true;	
		}
		
		if(DisableCollider == true)
		{
			GetComponent<Collider>().enabled = false;
		}
		
		DestroyAtEnd = true;
		
		yield return new WaitForSeconds(0.1f);
		}
		
		// This block runs whatever StartBy is, after the OnEnable sequence if that ran.
		if(EndScenebool == true)
		{
		MainCam.GetComponent<CameraFollow>().enabled = false;
		CinemaCam.GetComponent<CameraFollow>().enabled = true;
		CinemaCam.GetComponent<Camera>().enabled = true;
		MainCam.GetComponent<TouchPauseMenu>().enabled = false;
		MainCam.GetComponent<Type>().ShowText = false;
		}
	}
	
	void OnGUI()
	{
		alpha += fadeDir*fadeSpeed*Time.deltaTime;
     alpha = Mathf.Clamp01(alpha);
      GUI.color = new Color(0,0,0,alpha);
      GUI.depth = drawDepth;
      GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Texture2D.whiteTexture);
      
      if(alpha > 0.9f)
      {
      if(fadeDir == 1)
      alpha = 1;
      }
      
      
      if(alpha < 0.02f)
      {
      if(fadeDir == -1)
      alpha = 0;
      }
	}
	
	public IEnumerator FadeAudio()
	{
		// The screen darkens while the sound fades; the level loads once both are done.
		fadeDir = 1;
		
		// The loop never exits; clearing once keeps LoadLevel from being called more than once
		// while the loop keeps running until the scene is replaced.
		for(;;)
		{
		if(AudioListener.volume > 0)
		AudioListener.volume -= fadeSpeed * Time.deltaTime;
		if(alpha > 0.99f)
		{
		
		if(once)
		{
		if(AudioListener.volume < 0.01f)
		{
		
		Application.LoadLevel(LevelToGo);
		
		once = false;
		}
		}
		}
		
		yield return new WaitForSeconds(0.01f);
		}
	}
}
