/*
 * Moves the object along X by speed per second and destroys it once its X falls below 64.
 */
using UnityEngine;

public class BgMove : MonoBehaviour
{
	public float speed;
	
	void Update()
	{
		if(transform.position.x >= 64)
		{
		transform.position = new Vector3(transform.position.x+speed * Time.deltaTime,transform.position.y,transform.position.z);
		} else
		{
			Destroy(gameObject);
		}
	}
}
