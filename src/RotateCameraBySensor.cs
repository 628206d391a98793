/*
 * Steers the camera by device sensors. Start forces landscape, wraps the camera in a new camParent
 * at its position, and uses the gyroscope if present, else the accelerometer. Update applies gyro
 * attitude, or accelerometer yaw with pitch from YyDif or the slider; held mouse buttons narrow
 * field of view.
 */
using UnityEngine;
[System.Serializable]
public class RotateCameraBySensor : MonoBehaviour {

	bool gyroBool;
	Gyroscope gyro;
	private Quaternion rotFix;
	private bool arCamAvailable;

	public bool acc;
	public float AccSpeed = 2.0f;
	public float YyDif;
	public GameObject SliderObj;

	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Transform parent = transform.parent;

		// The wrapper holds the fixed gyro tilt, leaving the camera's local rotation free to take
		// the raw attitude each frame.
		GameObject GyroParent = new GameObject ("camParent");
		GyroParent.transform.position = transform.position;
		transform.parent = GyroParent.transform;
		GyroParent.transform.parent = parent;

		gyroBool = Input.isGyroAvailable;
		if (gyroBool) {
			gyro = Input.gyro;
			gyro.enabled = true;

			GyroParent.transform.eulerAngles=new Vector3(90,90,0);
			// (0,0,1,0) is a 180-degree turn about z, applied after the attitude.
			rotFix = new Quaternion(0,0,1,0);
		} else
			acc = true;
	}


	void Update () {
		if (!acc) {
			if (SliderObj)
				SliderObj.SetActive (false);
			if (gyroBool) {
				Quaternion camRot = gyro.attitude * rotFix;
				transform.localRotation = camRot;
				Vector3 rotFix2 = camRot * Vector3.up;
				rotFix2.y = 0;
				if (Input.GetMouseButton (0))
					GetComponent<Camera> ().fieldOfView = 60;
				if (Input.GetMouseButton (1))
					GetComponent<Camera> ().fieldOfView = 30;
				if (Input.GetMouseButtonUp (0))
					GetComponent<Camera> ().fieldOfView = 80;
			}

		}	
		if (acc){
			if (SliderObj)
				SliderObj.SetActive (true);
			Vector3 dir = Vector3.zero;
			dir.x = Input.acceleration.x;
			// Only tilt x is used, capped at ±1; at x 0.5, 0.02 s and AccSpeed 2 the camera yaws
			// 0.02 degrees.
			if (dir.sqrMagnitude > 1)
				dir.Normalize ();
			dir *= Time.deltaTime;
			transform.Rotate (0, dir.x * AccSpeed, 0);

			transform.eulerAngles = new Vector3 
				(YyDif, transform.eulerAngles.y, transform.eulerAngles.z);
			// A present slider overrides YyDif as pitch; roll is then zeroed.
			if(SliderObj)
				transform.eulerAngles = new Vector3 (((UnityEngine.UI.Slider)SliderObj.GetComponent (typeof(UnityEngine.UI.Slider))).value, transform.eulerAngles.y, transform.eulerAngles.z);

			transform.eulerAngles = new Vector3 
				(transform.eulerAngles.x, transform.eulerAngles.y, 0);

			if (Input.GetMouseButton (0))
				GetComponent<Camera> ().fieldOfView = 70;
			if (Input.GetMouseButton (1))
				GetComponent<Camera> ().fieldOfView = 60;
			if (Input.GetMouseButtonUp (0))
				GetComponent<Camera> ().fieldOfView = 80;
		}

	}

	/// <summary>
	/// Toggled by UI; with acc off and no gyroscope, sensors no longer rotate the camera.
	/// </summary>
	public void AccEnable(){
		acc = !acc;	

	}
}
