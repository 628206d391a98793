/*
 * Runs a cutscene wrapped in a full-screen black fade. Start can begin a fade-in, waits WaitTime
 * seconds, then enables the sibling Dialogue component. Update polls that Dialogue and starts
 * fadeOut once its Finished flag is set. EndByEvent can also start fadeOut directly. fadeOut fades
 * to black and hands control back from the cinema camera to the main camera, its UI components and
 * the player's walking. It then toggles the listed objects, fades back in and deactivates this
 * object. OnGUI shares alpha and fadeDir with fadeOut and draws the overlay on every GUI pass.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class CinematicCtrlSimple : MonoBehaviour {

	 public float WaitTime;
	 public GameObject Player;
	public Camera MainCamera;
	public GameObject CinemaCam;
	public GameObject[] ObjToActive;
	public GameObject[] ObjToDeactive;

	private float fadeSpeed;
	private int drawDepth;
	private float alpha;
	private int fadeDir;
	private bool once;
	public bool FadeIn;
	public bool HidePlayer;
	public CinematicCtrlSimple() {
		fadeSpeed = 1f;
		drawDepth = -1000;
		alpha = 1f;
	}
	public virtual IEnumerator Start () {
		if (FadeIn) fadeDir = -1;
		yield return new WaitForSeconds (WaitTime);
		this.gameObject.GetComponent<Dialogue>().enabled = true; 
	}

	public virtual void Update () {
		// The once guard lets Update start fadeOut only on the first frame that Finished is seen.
		if (((Dialogue) this.GetComponent(typeof(Dialogue))) && ((!once) && ((Dialogue) this.GetComponent(typeof(Dialogue))).Finished)) {
			StartCoroutine(fadeOut());
			once = true;
		}
	}

	public virtual void OnGUI () {
		// alpha moves by fadeDir each frame. With the constructor values (alpha 1, fadeDir 0) the
		// overlay stays fully black until FadeIn (at Start) or fadeOut sets a direction.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0f, 0f, 0f, alpha);
		GUI.depth = drawDepth;

		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Texture2D.whiteTexture);
		// While fading out, alpha snaps to fully black as soon as it passes 0.9.
		if (((!(alpha <= 0.9f)) && fadeDir == 1)) {
			alpha = 1f;
		}
		if (((!(alpha >= 0.02f)) && fadeDir == -1)) {
			alpha = 0f;
		}
	}

	public virtual IEnumerator fadeOut () {
		fadeDir = 1;
		// At fadeSpeed 1, alpha climbs from 0 to the 0.9 snap in 0.9 s, so the camera and object
		// swaps below happen behind a black screen.
		yield return new WaitForSeconds(1.9f);
		((Camera) CinemaCam.gameObject.GetComponent(typeof(Camera))).enabled = false;
		if (MainCamera) {
			((Camera) MainCamera.GetComponent(typeof(Camera))).enabled = true;
			((TouchPauseMenu) MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = true;
			((Type) MainCamera.GetComponent(typeof(Type))).ShowText = true;
			((Inventory) MainCamera.GetComponent(typeof(Inventory))).Showing = true;
		}
		if (Player) {
			((PointGo2) Player.GetComponent(typeof(PointGo2))).cutanim = 0;
			((PointGo2) Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
			if (HidePlayer) {
				var vector = Player.transform.position;
				vector.y = Player.transform.position.y + 3f;
				Player.transform.position = vector;
			}
		}
		for( int j=0 ; j<ObjToActive.Length ; j++)
			ObjToActive[j].SetActive(true);
		for( int i=0 ; i<ObjToDeactive.Length ; i++)
			ObjToDeactive[i].SetActive(false);
		fadeDir = -1;
		yield return new WaitForSeconds(1.9f);
		// The second 1.9 s wait lets alpha fall back to 0 first. Deactivating the object then
		// stops this coroutine and OnGUI, which removes the overlay.
		this.gameObject.SetActive(false);
	}

	public virtual void EndByEvent () {
		StartCoroutine(fadeOut());
	}

	public virtual void Main () {
	}

}
