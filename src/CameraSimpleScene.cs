/*
 * Runs a cutscene camera behind a black overlay. When its Dialogue reports Finished, or EndByEvent
 * is called, it fades to black and hands control back to MainCamera and Player. It then toggles
 * the listed objects, fades back in and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class CameraSimpleScene : MonoBehaviour
{
	public float WaitTime;
	public GameObject Player;
	public Camera MainCamera;
	public GameObject[] ObjToActive;
	public GameObject[] ObjToDeactive;
	//--
	private float fadeSpeed = 1;
    private int drawDepth = -1000;
    private float alpha = 1;
    /// <summary>
    /// This starts at 0 unless FadeIn sets it to -1, so with FadeIn off the screen stays fully
    /// black until fadeOut runs.
    /// </summary>
    private int fadeDir;
    /// <summary>
    /// Makes a finished dialogue start fadeOut only once; EndByEvent does not check this flag.
    /// </summary>
    private bool once;
    public bool FadeIn;
    public bool HidePlayer;
    public bool HideInventory;
    public float PlayerXEnd;
    //--
	
	IEnumerator Start()
	{
		if (FadeIn) fadeDir = -1;
		yield return new WaitForSeconds(WaitTime);
	}
	
	void Update()
	{
		
		if(GetComponent<Dialogue>())
       {
       	if(once == false)
       	{
       	if(GetComponent<Dialogue>().Finished)
       	{
       	StartCoroutine(fadeOut());
       	once = true;
       	}
       	}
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
	
	
	public IEnumerator fadeOut()
	{
		
		fadeDir = 1;
		
		// At fadeSpeed 1, alpha needs roughly a second to reach 1, so the swaps below happen
		// behind a black screen.
		yield return new WaitForSeconds(1.9f);
		
		GetComponent<Camera>().enabled = false;
		
		if(MainCamera)
		{
		MainCamera.GetComponent<Camera>().enabled = true;
		MainCamera.GetComponent<TouchPauseMenu>().enabled = true;
       	MainCamera.GetComponent<Type>().ShowText = true;
       	MainCamera.GetComponent<Inventory>().Showing = true;
		}
       
       if(Player)
	   {
	   
	   Player.GetComponent<PointGo2>().cutanim = 0;
	   if(HidePlayer)
	   Player.transform.position = new Vector3(Player.transform.position.x,Player.transform.position.y+100,Player.transform.position.z);
	   // A PlayerXEnd of 0 leaves the player's X unchanged.
	   if(PlayerXEnd != 0)
	   Player.transform.position = new Vector3(PlayerXEnd,Player.transform.position.y,Player.transform.position.z);
	   Player.GetComponent<PointGo2>().DisableWalking = false;
	   // Whenever Player is set, MainCamera must be set too, since it is used here without the
	   // check above.
	   MainCamera.GetComponent<CameraFollow>().enabled = true;
	   
	   
	   }
       
       
       
       for(var i = 0;i < ObjToActive.Length;i++)
		{
		ObjToActive[i].SetActive(true);
		}
		
		
		for(var i = 0;i < ObjToDeactive.Length;i++)
		{
		ObjToDeactive[i].SetActive(false);
		}
       
		// Fades back in, then deactivates this object, which also stops its overlay.
		fadeDir = -1;
		
		yield return new WaitForSeconds(1.9f);
		
        gameObject.SetActive(false);
	}
	
	public void EndByEvent()
	{
		StartCoroutine(fadeOut());
	}
}
