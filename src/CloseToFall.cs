/*
 * Starts a fall cutscene the first time the player's x passes 8. It speeds the animator to 1.2,
 * sets cutanim 7, switches to SecondCam, and disables the main camera, the inventory display and
 * the pause menu. Second then polls the cutscene timer and the dialogue twice a second to end the
 * scene.
 */
using UnityEngine;
using System.Collections;

public class CloseToFall : MonoBehaviour {
	public GameObject Player;
	public GameObject MainCamera;
	public GameObject SecondCam;
	private bool once;
	private bool second;		

	void Update (){
		if(Player.transform.position.x > 8 && !once){
			((Animator)Player.GetComponent(typeof(Animator))).speed = 1.2f;
			((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
			((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 7;
				SecondCam.SetActive(true);                                                                 //for fall scene
					((Inventory)MainCamera.GetComponent(typeof(Inventory))).Showing = false;
					((Camera)MainCamera.GetComponent(typeof(Camera))).enabled = false;
					((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false;
			once = true;
			StartCoroutine(Second());
		}
	}
	IEnumerator Second(){
		bool yekBar = false;
		bool yekBar2 = true;
		while (once==true){
			// yekBar makes the reset of animator speed and cutanim run only once after the timer
			// passes 25.
			if (((CutSceneCamera)SecondCam.GetComponent(typeof(CutSceneCamera))).Timer > 25 && !yekBar){
				((Animator)Player.GetComponent(typeof(Animator))).speed = 1;
				((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
				yekBar = true;
			}
			// The ending needs both a finished dialogue and a timer past 40, and the four-second
			// wait lets the end fade run before this object is deactivated.
			if (yekBar2==true && ((Dialogue)SecondCam.GetComponent(typeof(Dialogue))).Finished == true && ((CutSceneCamera)SecondCam.GetComponent(typeof(CutSceneCamera))).Timer > 40 ){
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				StartCoroutine(((CameraEndScene)SecondCam.GetComponent(typeof(CameraEndScene))).fadeOut());
				yekBar2 = false;
				yield return new WaitForSeconds(4f);
				gameObject.SetActive(false);
			}
			yield return new WaitForSeconds(.5f);
		}
	}
}
