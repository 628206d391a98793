/*
 * Drives the Animator bool "Stop" from stop each frame; stop latches true once x passes xx or on
 * touching an object named "square", and nothing here clears it.
 */
using UnityEngine;

[System.Serializable]
public class StopAt : MonoBehaviour
{
	public	bool stop;
	
	public	Animator anim;
	
	public	float xx;
	
	public	virtual  void  Awake (){
		anim = (Animator)GetComponent(typeof(Animator));
	}
	
	public	virtual  void  Start (){
		
	}
	
	public	virtual  void  Update (){
		anim.SetBool("Stop", stop);
		if (transform.position.x > xx) stop = true;
	}
	
	public	virtual  void  OnCollisionEnter2D (Collision2D coll){
		Debug.Log("hit11");
		if (coll.gameObject.name == "square") {
			Debug.Log("hit");
			stop = true;
		}
	}
}
