/*
 * Moves the camera smoothly after a target. Horizontally, the target is brought to the viewport
 * point 0.5 + Distance. Vertically, the camera sits Height above the target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class SimpleCameraFollow : MonoBehaviour {

	public bool Following;
	public float dampTime = 0.3f;
	public Transform target;
	public float Height;
	public float Distance;
	
	private Vector3 point;
	private Vector3 delta;
	private Vector3 destination;
	private float speed;

	public SimpleCameraFollow (){
		Following = true;
	}

	void  Update (){
		if(Following == true){
		// delta is the world gap between the target and the chosen viewport point; adding it gives
		// the camera position that lines them up.
		delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f + Distance, 0.5f, transform.position.z));
		destination = (transform.position + delta);
		destination.y = target.transform.position.y + Height; 
		// The lerp factor is Time.deltaTime * dampTime. At 60 fps with 0.3, the camera covers
		// about 0.5% of the remaining gap each frame.
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * dampTime);
	}
   }
}
