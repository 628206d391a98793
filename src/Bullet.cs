/*
 * Bullet is a projectile that removes itself when it goes off screen or passes DistanceLimit on X.
 * When it hits a tagged object, it plays a hit reaction or a destroy reaction depending on that
 * object's Life. Destroying a Target adds 14 to GunRange.Score, and destroying a Magazine adds 10
 * to GunRange.Bullet.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	private float moveSpeed = 0f;
	private Vector3 moveDirection = Vector3.right;
	private Vector3 moveToward;

	public float DistanceLimit;

	void OnBecameInvisible()
	{
		Destroy(gameObject); 
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Target")
		{
		if(coll.gameObject.GetComponent<KhTarget>().Life > 0)
		{
		coll.gameObject.GetComponent<Animator>().SetInteger("Position",998);	
		Destroy(gameObject);
		}
		
		// Life is read again here, so a target at zero or below takes only this branch and is
		// removed after one second.
		if(coll.gameObject.GetComponent<KhTarget>().Life <= 0)
		{
		coll.gameObject.GetComponent<Animator>().SetInteger("Position",997);	
		GunRange.Score += 14;
		Destroy(gameObject);
		Destroy(coll.gameObject,1);
		}
		}
		
		if(coll.gameObject.tag == "Magazine")
		{
		if(coll.gameObject.GetComponent<TargetMove>().Life > 0)
		{
			coll.gameObject.GetComponent<Animation>().Play("TargetGetHit");
			Destroy(gameObject);
		}
		
		if(coll.gameObject.GetComponent<TargetMove>().Life <= 0)
		{
			coll.gameObject.GetComponent<Animation>().Play("TargetDestroy");
			GunRange.Bullet += 10;
			Destroy(gameObject);
		Destroy(coll.gameObject,1);
		}
		}
		
	}
	
	void Update()
	{
		if(transform.position.x > DistanceLimit)
		{
			
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// The 3D trigger path destroys any Target without checking its Life.
	/// </summary>
	void OnTriggerEnter(Collider coll2)
	{
		if(coll2.gameObject.tag == "Target")
		{
			coll2.gameObject.GetComponent<Animation>().Play("TargetDestroy");
			GunRange.Score += 14;
			Destroy(gameObject);
		Destroy(coll2.gameObject,1);
		}
	}
}
