/*
 * Runs an elevator exit in three coroutine phases that share the once2 flag. First it waits until
 * Colliderr is gone, then opens the elevator and sets the player's Position to 297. Next, when the
 * player is within 0.2 on X, it stops walking and closes the elevator. After 1.2 seconds it sets
 * ReadyToGo, and Update and OnGUI then fade the screen, and the audio if chosen, before GoLevel
 * loads LevelToGo one second later.
 */
using UnityEngine;
using System.Collections;

public class PelbetorDoor : MonoBehaviour
{
	public GameObject Player;
	public GameObject Elevator;
	public GameObject Colliderr;
	
	
	private bool once;
	public float fadeSpeed = 1;
	private float alpha;
	public string LevelToGo;
	public bool FadeAudio = true;
	public bool ReadyToGo;
	
	public string OpenAnim = "ElevatorOpen";
	public string CloseAnim = "ElevatorClose";
	
	public bool GoNextLevel = true;
	
	private bool once2;
	
	IEnumerator Start()
	{
		// AudioListener.volume is global and keeps its value across level loads, so it is restored
		// to full here.
		AudioListener.volume = 1;
		
		while(once2 == false)
		{
			// This is true once the referenced object has been destroyed, through Unity's
			// overloaded null check, or if it was never assigned.
			if(!Colliderr)
			{
				Elevator.GetComponent<Animation>().Play(OpenAnim);
				Player.GetComponent<Animator>().SetInteger("Position", 297);
				once2 = true;
			}
			
			yield return new WaitForSeconds(0.1f);
		}
		
		
		
		while(once2)
		{
			if(GoNextLevel)
			{
			if(Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.2f)
			{
			Player.GetComponent<PointGo2>().DisableWalking = true;
			
			Elevator.GetComponent<Animation>().Play(CloseAnim);
			// Setting once2 to false ends this loop and enters the final phase.
			once2 = false;
			}
			}
			yield return new WaitForSeconds(0.1f);
		}
		
		while(once2 == false)
		{
			
			yield return new WaitForSeconds(1.2f);
			
			ReadyToGo = true;
			once2 = true;
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	void Update()
	{
		if(GoNextLevel)
		{
			if(ReadyToGo)
			{
				if(FadeAudio)
				{
					
					if(AudioListener.volume > 0)
					AudioListener.volume -= fadeSpeed * Time.deltaTime/8f;
					if(alpha > 0.99f)
					{
				
					if(once == false)
					{
					if(AudioListener.volume < 0.01f)
					{
					
					StartCoroutine(GoLevel());
				
					once = true;
					}
					}
					}
				}
				
				if(FadeAudio == false)
				{
					if(alpha > 0.99f)
					{
				
					if(once == false)
					{
					
					StartCoroutine(GoLevel());
				
					once = true;
					}
					}
				}
			}
		}
	}
	
	public IEnumerator GoLevel()
	{
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel(LevelToGo);
	}
	
	void OnGUI()
	{
		if(ReadyToGo)
		{
		// Alpha gains fadeSpeed/10 times the frame time on each GUI call, so the fade is about ten
		// times slower than the one set by fadeSpeed.
		alpha += fadeSpeed/10 * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0,0,0,alpha);
		GUI.depth = -1000;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Texture2D.whiteTexture);
		if(alpha > 0.99f)
		alpha = 1;
		}
	}
}
