/*
 * Keeps this object 0.2 units left of the player on x while any camera sees it, updating every
 * 0.02 seconds.
 */
using UnityEngine;
using System.Collections;

public class InMirror : MonoBehaviour {
	public GameObject Player;
	private bool visible;
	
	
	public virtual void OnBecameVisible() {
		visible = true;
		// The loop ends at its next tick after visibility is lost.
		StartCoroutine(doit());
	}
	
	public virtual void OnBecameInvisible() => visible = false;
	
	public virtual IEnumerator doit() {
		while (visible) {
			transform.position = new Vector3(Player.transform.position.x - 0.2f, transform.position.y, transform.position.z);
			yield return new WaitForSeconds(0.02f);
		}
	}
    public virtual void Main() {
    }
}
