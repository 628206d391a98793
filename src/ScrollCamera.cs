/*
 * Moves this object right and spins it each frame until its x reaches destinition.
 */
using UnityEngine;

public class ScrollCamera : MonoBehaviour {
	public float destinition;
	public float MoveSpeed;
	public float RotSpeed;
	public float IncreaseSpeed;
	
	
	public virtual void Update() {
		if (transform.position.x >= destinition) {

		}
		else {
			transform.position = new Vector3(transform.position.x + MoveSpeed * Time.deltaTime, transform.position.y, transform.position.z);
			// MoveSpeed gains one eighth of RotSpeed's increase. For example, IncreaseSpeed 8 adds
			// 1 per second to MoveSpeed and 8 to RotSpeed.
			MoveSpeed += IncreaseSpeed / 8 * Time.deltaTime;
			transform.Rotate(Vector3.back * RotSpeed * Time.deltaTime);
			RotSpeed += IncreaseSpeed * Time.deltaTime;
		}
	}
    public virtual void Main() {
    }
}
