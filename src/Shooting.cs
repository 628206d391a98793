/*
 * Lets the player switch between walking and a gun mode. Shooting picks one of three animator
 * states from where the screen is tapped. OnGUI draws the toggle button when ChangeAbility is on
 * and the game is not paused. ReadyShoot and ShootFinish open and re-arm the fire gate. The camera
 * shifts sideways while aiming.
 */
using UnityEngine;

[System.Serializable]
public class Shooting : MonoBehaviour {
		
	public bool ChangeAbility;
	public bool GunSelected;
	private Texture GunIcon;
	public Texture UseGunIcon;
	public Texture NoGunIcon;
	/// <summary>
	/// Makes the gun-mode entry steps run once per selection; it is cleared when the gun is put
	/// away.
	/// </summary>
	public bool once;
	private bool ReadyToShoot;
	private bool ShootFinished;
	
	void  OnGUI (){
		if(Camera.main && (Camera.main.GetComponent(typeof(TouchPauseMenu)) as TouchPauseMenu).isPaused == false && ChangeAbility == true) {
			GUI.depth = -800;

			// The button is laid out for an 800x480 screen and scaled to the real one. A lower
			// GUI.depth draws it above GUIs with a higher depth.
			GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800.0f, Screen.height / 480f), Vector2.zero);
				
		    if (GUI.Button(new Rect(12, 410, 64, 64), GunIcon, string.Empty)) GunSelected = !GunSelected;
		}
	}

	public void  PositionSetter ( int PositionNumber  ){
		(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", PositionNumber);
	}

	public void  ReadyShoot ( int Ready  ){
		ReadyToShoot = true;
	}

	public void  ShootFinish ( int Finish  ){
		if(Finish == 1)
		ShootFinished = true;
		
		if(Finish == 0)
		ShootFinished = false;
	}

	// Update is called once per frame
	void  Update (){
		if(GunSelected){
			
			GunIcon = UseGunIcon;
			
			// Entering gun mode sets animator state 200, stops walking and marks the gun as free
			// to fire.
			if(!once){
			(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 200);
			(GetComponent(typeof(PointGo2)) as PointGo2).DisableWalking = true;
			ShootFinished = true;
			once = true;
			}
	
			// A shot needs a release while not paused, a prior ReadyShoot call and a finished last
			// shot. Each shot clears ShootFinished until ShootFinish(1) sets it again.
			if(Input.GetMouseButtonUp( 0 ))if((Camera.main.GetComponent(typeof(TouchPauseMenu)) as TouchPauseMenu).isPaused == false) if(ReadyToShoot == true) if(ShootFinished == true){
				
				// The tap must be on the screen half the character is not facing. At height 480
				// the bands are about 75–185 for 204, 185–295 for 202 and 295–405 for 203. Taps
				// outside 75–405 fire nothing and leave ShootFinished set.
				if((GetComponent(typeof(PointGo2)) as PointGo2).FacingRight == false) if(Input.mousePosition.x > Screen.width / 2) {
					if(Input.mousePosition.y > Screen.height / 2.594f) if(Input.mousePosition.y < Screen.height / 1.627f){
					(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 202);
					ShootFinished = false;
					}
					
					if(Input.mousePosition.y > Screen.height / 1.627f) if(Input.mousePosition.y < Screen.height / 1.185f){
					(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 203);
					ShootFinished = false;
					}
					
					if(Input.mousePosition.y > Screen.height / 6.4f) if(Input.mousePosition.y < Screen.height / 2.594f){
					(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 204);
					ShootFinished = false;
					}					
				} 
				
				
				if((GetComponent(typeof(PointGo2)) as PointGo2).FacingRight == true) if(Input.mousePosition.x < Screen.width / 2) {
					if(Input.mousePosition.y > Screen.height / 2.594f) if(Input.mousePosition.y < Screen.height / 1.627f){
					(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 202);
					ShootFinished = false;
					}
					
					if(Input.mousePosition.y > Screen.height / 1.627f) if(Input.mousePosition.y < Screen.height / 1.185f){
					(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 203);
					ShootFinished = false;
					}
					
					if(Input.mousePosition.y > Screen.height / 6.4f) if(Input.mousePosition.y < Screen.height / 2.594f){
					(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 204);
					ShootFinished = false;
					}					
				}
			}	
			
			// This offset is handed to the camera's CameraFollow and moves the view toward the
			// side the character faces.
			if((GetComponent(typeof(PointGo2)) as PointGo2).FacingRight == false)
			 ((GetComponent(typeof(PointGo2)) as PointGo2).MainCamera.GetComponent(typeof(CameraFollow)) as CameraFollow).Distance = -0.35f;
			else ((GetComponent(typeof(PointGo2)) as PointGo2).MainCamera.GetComponent(typeof(CameraFollow)) as CameraFollow).Distance = 0.35f;
		} 
		else if(ChangeAbility == true){
			// This runs every frame while the gun is deselected. It holds state 299, allows
			// walking and centres the camera.
			GunIcon = NoGunIcon;
			ReadyToShoot = false;
			once = false;
			(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 299);
			(GetComponent(typeof(PointGo2)) as PointGo2).DisableWalking = false;
			((GetComponent(typeof(PointGo2)) as PointGo2).MainCamera.GetComponent(typeof(CameraFollow)) as CameraFollow).Distance = 0;
		}	
	}
}
