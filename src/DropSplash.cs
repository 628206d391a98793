/*
 * When a collider tagged drop enters this trigger, spawns SplashPrefab at its position and
 * destroys the drop object.
 */
using UnityEngine;

public class DropSplash : MonoBehaviour
{
	public Transform SplashPrefab;

	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "drop")
		{
			Instantiate(SplashPrefab, coll.gameObject.transform.position, Quaternion.identity);
			Destroy(coll.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
