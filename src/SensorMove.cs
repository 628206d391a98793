/*
 * Steers this object with device tilt inside a fixed rectangle, removes objects tagged "insect"
 * with a sound, and draws an icon button that hands the main camera's CameraFollow target between
 * this object and Player.
 */
using UnityEngine;

[System.Serializable]
public class SensorMove : MonoBehaviour
{

	public	float speed = 10f;
	
	public	Transform Player;
	
	private Texture PlayerIcon;
	
	public	Texture KhIcon;
	
	public	Texture SinaIcon;
	
	public	bool MainPlayerIsKh;
	
	public	virtual  void  Start (){
		
	}
	
	public	virtual  void  Update (){
		// Position is clamped to x 56..177.7 and y -3.72..-2 before this frame's move, so a move
		// can overshoot by one step until the next Update pulls it back.
		if (transform.position.x < 56) {
			Vector3 position = transform.position;
			position.x = 56;
			transform.position = position;
		}
		if (transform.position.x > 177.7f) {
			Vector3 position = transform.position;
			position.x = 177.7f;
			transform.position = position;
		}
		if (transform.position.y < -3.72f) {
			Vector3 position = transform.position;
			position.y = -3.72f;
			transform.position = position;
		}
		if (transform.position.y > -2) {
			Vector3 position = transform.position;
			position.y = -2;
			transform.position = position;
		}
		// The sign of the tilt flips the sprite through scale x; exactly zero tilt keeps the last
		// facing.
		if (Input.acceleration.x > 0) {
			Vector3 scale = transform.localScale;
			scale.x = 0.14f;
			transform.localScale = scale;
		}
		if (Input.acceleration.x < 0) {
			Vector3 scale = transform.localScale;
			scale.x = -0.14f;
			transform.localScale = scale;
		}
		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;
		// Tilt is capped at length 1 so diagonal tilt is no faster than full tilt on one axis,
		// e.g. (0.8, 0.8) has squared length 1.28 and becomes about (0.71, 0.71).
		if (dir.sqrMagnitude > 1) dir.Normalize();
		dir *= Time.deltaTime;
		transform.Translate(dir * speed);
	}
	
	public	virtual  void  OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.tag == "insect") {
			AudioController.Play("plis", 1, 0, 0);
			Destroy(coll.gameObject);
		}
	}
	
	public	virtual  void  OnGUI (){
		GUI.depth = -800;
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		// The button shows the other character's icon; after a click, true sends the camera to
		// this object and false sends it to Player.
		if (MainPlayerIsKh) PlayerIcon = SinaIcon;
		else PlayerIcon = KhIcon;
		if (GUI.Button(new Rect(12, 410, 64, 64), PlayerIcon, string.Empty)) {
			MainPlayerIsKh = !MainPlayerIsKh;
			if (!MainPlayerIsKh) ((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).target = Player;
			else ((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).target = transform;
		}
	}
}
