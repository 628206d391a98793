/*
 * Runs a tilt-controlled laser machine mini-game. The device's x tilt moves a line marker. While
 * the marker is within Distance of the green area and the beam is on, the same tilt pushes the
 * laser. Once the laser passes local x -5.72, the controls are hidden and the end button is shown,
 * one time only. Other public methods return to the room, reload the scene or go to the menu after
 * a one-second sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

[System.Serializable]
public class TransformMachine : MonoBehaviour {
	
	public GameObject Laser;
	public float speed;
	public GameObject Line;
	public GameObject GreenArea;
	public float meghdar1;
	public float Distance;
	public GameObject MainAnim;
	public GameObject EndButton;
	public GameObject BeamBtn;
	public string AudioName;
	private bool once;
	private bool once2;
	private bool once3;
	public GameObject LaserBeam;
	public GameObject ValueMeter;

	void  Update (){
		if(Laser.transform.localPosition.x < -5.72f) if(once == false){
			AudioController.Stop ("hidrolik" ,  0.5f  );
			AudioController.Play (AudioName);
			Laser.SetActive(false);
			ValueMeter.SetActive(false);
			BeamBtn.SetActive(false);
			EndButton.SetActive(true);
			once = true;
		}
		
		Vector3 accelerometer = Vector3.zero;
		accelerometer.x= Input.acceleration.x;
		
		// The marker only moves for tilts between -1 and 0 (exclusive). Its y becomes x /
		// meghdar1: tilt -0.5 with meghdar1 2 gives -0.25.
		if(-accelerometer.x > 0)if(-accelerometer.x < 1){
		float mghdare1 = accelerometer.x / meghdar1;
		Vector3 position = Line.transform.localPosition;
		position.y = mghdare1;
		Line.transform.localPosition= position;
	   }
		 
		 // Only x is set, so this clamps the tilt to length 1 before it is scaled by frame time.
		 if (accelerometer.sqrMagnitude > 1)
        {
            accelerometer.Normalize();
        }
 
		 accelerometer *= Time.deltaTime;
		
		// Translate moves the laser in its own local space, by tilt × deltaTime × speed per frame.
		if(Mathf.Abs(Line.transform.position.y - GreenArea.transform.position.y) < Distance)
			if(LaserBeam.activeInHierarchy)
		     Laser.transform.Translate(accelerometer * speed);
	}
	
	public void BackToRoom (){
		AudioController.Stop ("hidrolik"   );
		AudioController.Play ("transformBtn");
		(MainAnim.GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 2);
		gameObject.SetActive(false);
	}
	
	public void Beaming (){
		LaserBeam.SetActive(true);
	}
	
	public void OnMouseDown (){
		LaserBeam.SetActive(false);
	}
	
	public void ResetMachine (){
		StartCoroutine(Reset()		);
	}
	
	/// <summary>
	/// WaitForSeconds uses scaled time, so the reload happens after one game second.
	/// </summary>
	public IEnumerator Reset (){
		AudioController.Play("transformBtn");	
		yield return new WaitForSeconds(1);
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	
	public void Exit (){
		StartCoroutine(Exit2()		);
	}
	
	public IEnumerator Exit2 (){
		// once3 is set only after LoadScene is called.
		if(once3 == false){	
		AudioController.Play("UiBtn");	
		yield return new WaitForSeconds(1);
		SceneManager.LoadScene("02.MenuSound");
		once3 = true;}
	}
	
}
