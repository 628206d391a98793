/*
 * Each MoveIt call shifts the object along world x by speed times frame time.
 */
using UnityEngine;

public class SimpleMove : MonoBehaviour {

	public float speed;
	 public void MoveIt()
	{
		transform.position = new Vector3 (transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);
	}
}
