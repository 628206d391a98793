/*
 * Plays a cutscene overlay. At start it hides the main camera, the pause menu and the inventory,
 * and draws a full-screen black texture whose alpha fades, until fadeOut hands control back.
 * fadeOut starts after WaitTime, when an attached Dialogue finishes, or on Escape when
 * CanPassScene is set. It fades to black, waits 1.9 s, re-enables the main camera's components,
 * switches the listed objects and deactivates this object.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class OldCameraEndScene : MonoBehaviour {
    public float WaitTime;
    public GameObject Player;
    public GameObject CameraToActive;
    public Camera MainCamera;
    public GameObject ObjToDeActive;
    public GameObject ObjToActive;
    public GameObject Obj2ToActive;
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 1;
    private int drawDepth = -1000;
    public float alpha = 1;
    private int fadeDir;
    private bool once = false;
    public bool FadeIn;
    public bool CanPassScene;

    public bool EndByDialog;

    IEnumerator Start () {
     if (MainCamera) {
        MainCamera.GetComponent<Inventory>().Showing=false;
        MainCamera.GetComponent<TouchPauseMenu>().enabled=false;
        MainCamera.GetComponent<Camera>().enabled=false;
        }

        if (this.FadeIn) {
            // FadeIn lowers alpha from its starting value (1 by default), revealing the scene;
            // otherwise fadeDir stays 0 and the overlay holds.
            fadeDir=-1;
        }
        if (!EndByDialog) {
            yield return new WaitForSeconds(WaitTime);
            StartCoroutine(fadeOut());
        }
    }

    public void Update() {

        // once stops a finished dialog from starting fadeOut every frame; the Escape path starts
        // one per press.
        if (EndByDialog ==true&& GetComponent<Dialogue>() && once==false&& GetComponent<Dialogue>().Finished == true)
        {
            StartCoroutine(fadeOut());
            once = true;
        }
        if (Input.GetKeyDown(KeyCode.Escape) && CanPassScene)
        {
            StartCoroutine(fadeOut());
        }
    }

   void OnGUI()
	{
		// OnGUI can run several times per frame, and each call moves alpha by fadeSpeed per second
		// of frame time.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0, 0, 0, alpha);
    	GUI.depth = drawDepth;
   		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
// Snaps to fully black past 0.9 while darkening, and to fully clear below 0.02 while lightening.
if (alpha>0.9f && fadeDir==1) {
    alpha=1;
}

if (alpha<0.020f && fadeDir==-1) {
    alpha=0;
}

   	}



	public IEnumerator fadeOut() {
        fadeDir = 1;
        yield return new WaitForSeconds(1.9f);
        if (MainCamera) {
            MainCamera.GetComponent<Camera>().enabled=true;
            MainCamera.GetComponent<TouchPauseMenu>().enabled=true;
            MainCamera.GetComponent<Type>().enabled=true;
            MainCamera.GetComponent<Type>().ShowText=true;
            MainCamera.GetComponent<Inventory>().enabled=true;
            MainCamera.GetComponent<Inventory>().Showing=true;

        }
        Player.GetComponent<PointGo2>().cutanim=0;
        if(ObjToDeActive)
        ObjToDeActive.SetActive(false);
        if (ObjToActive) {
        ObjToActive.SetActive(true);
        }
        if (Obj2ToActive) {
        Obj2ToActive.SetActive(true);
        }
        if (CameraToActive) {
            CameraToActive.SetActive(true);
        }
        // Deactivating this object ends the overlay, since OnGUI stops with it.
        this.gameObject.SetActive(false);
    }
}
