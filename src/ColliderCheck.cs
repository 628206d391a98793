/*
 * Logs a message on each physics step that a collider tagged stopper stays inside this 2D trigger.
 */
using UnityEngine;

[System.Serializable]
public class ColliderCheck : MonoBehaviour
{
	public void OnTriggerStay2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "stopper")
			Debug.Log("check");
	}
}
