/*
 * Detects a quick swipe with the left mouse button or a touch, and only logs it. Timer counts
 * frames while the button is held. On release, the press-to-release distance is checked against
 * the screen height, the frame count and the drift off the chosen axis.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DragFingerQTE : MonoBehaviour {

	 public bool IsVertical;
	public Vector3 MousePos;
	 public Vector3 MouseDownPos;
	 public Vector3 MouseUpPos;
	 public int Timer;
	 public float dist;
	 public float XxDist;
	 public float YyDist;
	public DragFingerQTE() {
	}

	public virtual void Update () {
		if (Input.GetMouseButton(0)) {
			Timer += 1;
		}
		if (Input.GetMouseButtonDown(0)) {
			MouseDownPos = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0)) {
			MouseUpPos = Input.mousePosition;
			dist = Vector3.Distance(MouseDownPos, MouseUpPos);
			XxDist = Mathf.Abs(MouseDownPos.x-MouseUpPos.x);
			YyDist = Mathf.Abs(MouseDownPos.y-MouseUpPos.y);
			// Example on a 480 px tall screen, using integer division: the swipe must be over 160
			// px long, last under 150 frames and drift under 120 px sideways.
			if (IsVertical && ((!(dist <= Screen.height / 3)) && ((Timer < 150) && (!(XxDist >= Screen.height/4))))){
					Debug.Log("YESSSSS" + Timer);
			}
			
			if ( !IsVertical && ((!(dist <= Screen.height / 3)) && ((Timer < 150) && (!(YyDist >= Screen.height/4))))){
					Debug.Log("YESSSSS ==  " + Timer);
			}
			
			
			
			// Resetting on each release makes the next swipe count frames from its own press.
			Timer = 0;
			
		}
	}

	public virtual void Main () {
	}

}
