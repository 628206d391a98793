/*
 * Runs a slow-motion swipe quick-time event on an animated object. QteStart slows time to 0.2,
 * matches the audio pitch and opens the swipe window. Update measures each mouse drag from press
 * to release. A drag that goes the set way, is long enough, quick enough and straight enough sets
 * Pushed. The next Update applies the success: animator Position 0 and normal speed. QteEnd closes
 * the window. If no swipe succeeded, it restores time, mutes the audio and sends the animator to
 * the given SceneNumber.
 */
using UnityEngine;

[System.Serializable]
public class QteDraging : MonoBehaviour {

	public bool Vertical;
	public bool RightToLeft;
	public bool UpToDown;
	
	Vector3 MousePos;
	Vector3 MouseDownPos;
	Vector3 MouseUpPos;	
	private int  Timer;
	private float dist;
	private float XxDist;
	private float YyDist;
	private int  buttonNumber;
	private bool TimeToPushBtn;
	private bool  Done;
	private bool Pushed;
	private float GameSpeed;
	
	// Use this for initialization
	void  Start(){
		AudioListener.volume = 1;
	}

	/// <summary>
	/// Resets time scale and audio when the object loads, so an earlier slow-motion setting does
	/// not carry over.
	/// </summary>
	void  Awake (){
		Time.timeScale = 1f;
		GetComponent<AudioSource>().pitch = 1;
		GetComponent<AudioSource>().volume = 1;
	}

	public void QteStart ( int SceneNumber  ){
		(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 99);
		Time.timeScale = 0.2f;
		GetComponent<AudioSource>().pitch = 0.2f;
		Done = false;
		TimeToPushBtn = true;
	}

	public void QteEnd ( int SceneNumber  ){
		TimeToPushBtn = false;
		if(!Done){
			Time.timeScale = 1;
			GetComponent<AudioSource>().volume = 0;
			(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", SceneNumber);
		}
	}

	void  Update (){
		// Success is handled one frame after the release that set Pushed. TimeToPushBtn is checked
		// again, so a swipe that lands after QteEnd does nothing.
		if(Pushed == true && TimeToPushBtn == true){
			(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 0);
			Time.timeScale = 1f;
			GetComponent<AudioSource>().pitch = 1;
			Done = true;
			Pushed = false;
		}

		Vector3 Mouse = Input.mousePosition;
		// Timer counts the frames the button is held, so the 150 limit depends on frame rate: at
		// 60 fps it is about 2.5 seconds.
		if(Input.GetMouseButton( 0 ))
			Timer++;
		
		if(Input.GetMouseButtonDown( 0 ))
			MouseDownPos = Input.mousePosition;
		
		if(Input.GetMouseButtonUp( 0 )){
			MouseUpPos = Input.mousePosition;
			dist = Vector3.Distance(MouseDownPos, MouseUpPos);
			XxDist = Mathf.Abs(MouseDownPos.x - MouseUpPos.x);
			YyDist = Mathf.Abs(MouseDownPos.y - MouseUpPos.y);
			
			// The size tests use integer division of Screen.height, even for horizontal swipes. At
			// height 720 the drag must be longer than 240 pixels and stray less than 180 pixels on
			// the other axis.
			if(Vertical == true && TimeToPushBtn == true){
				if(UpToDown == true){
					if(MouseDownPos.y > MouseUpPos.y)
						if(dist > Screen.height / 3 )
							if(Timer < 150 )
								if(XxDist < Screen.height / 4){
									Pushed = true;
									Debug.Log ("<<<<<<" + Timer);
								}
				}
				
				if(UpToDown == false){
					if(MouseDownPos.y < MouseUpPos.y)
						if(dist > Screen.height / 3 )
							if(Timer < 150 )
								if(XxDist < Screen.height / 4){
									Pushed = true;
									Debug.Log (">>>>>>>" + Timer);
								}
				}	
			}
			
			if(Vertical == false && TimeToPushBtn == true){
				if(RightToLeft == true){
					if(MouseDownPos.x > MouseUpPos.x)
						if(dist > Screen.height / 3 )
							if(Timer < 150 )
								if(YyDist < Screen.height / 4){
									Pushed = true;
									Debug.Log ("<<<<<<"+ Timer);
								}
				}
				
				if(RightToLeft == false){
					if(MouseDownPos.x < MouseUpPos.x)
						if(dist > Screen.height / 3 )
							if(Timer < 150 )
								if(YyDist < Screen.height / 4){
									Pushed = true;
									Debug.Log (">>>>>>" + Timer);
								}
				}
			}
				
			// Timer is reset on every release, whether or not the swipe counted.
			Timer = 0;		
		}	
	}

	/// <summary>
	/// Audio pitch follows the time scale so sound slows with the game.
	/// </summary>
	public void SlowMotionStart ( float SlowMotionSpeed  ){
		Time.timeScale = SlowMotionSpeed;
		
		GetComponent<AudioSource>().pitch = SlowMotionSpeed;
	}

	public void SlowMotionEND (){
		Time.timeScale = 1;
		GetComponent<AudioSource>().pitch = 1;
	}
}
