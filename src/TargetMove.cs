/*
 * Moves a target toward the point (75, -3, 0) while the game has not ended. Each trigger hit by an
 * object tagged "Bullet" takes HitPower from Life.
 */
using UnityEngine;

[System.Serializable]
public class TargetMove : MonoBehaviour {
	
	public float speed;
	public float BoostSpeed;
	public float Life;
	public float HitPower;
	
	public TargetMove (){
		Life = 100;
		HitPower = 51;
	}

	void  Update (){
		if(GunRange.TheEnd == false){
			// The lerp slows as the gap closes. Within 4 units on x the rate is multiplied by
			// BoostSpeed. Both checks can run in one frame if the first move brings it inside 4.
			if(Mathf.Abs(transform.position.x - 75) > 4)
		 transform.position = Vector3.Lerp(transform.position, new Vector3(75, -3, 0), Time.deltaTime * speed);
		 
		     if(Mathf.Abs(transform.position.x - 75) <= 4)
		 transform.position = Vector3.Lerp(transform.position, new Vector3(75, -3, 0), Time.deltaTime * speed * BoostSpeed);
		}
	}

	public void OnTriggerEnter2D ( Collider2D coll  ){
		// With the default 100 Life and 51 HitPower, two hits drop Life to -2.
		if(coll.gameObject.tag == "Bullet")
		  Life -= HitPower;
        
	}
}
