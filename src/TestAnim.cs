/*
 * Sets the Animator integer "name" from input: left, right and middle mouse buttons give 1, 2 and
 * 3, pressing space gives 4 and releasing it gives 0.
 */
using UnityEngine;

[System.Serializable]
public class TestAnim : MonoBehaviour
{

	public	virtual  void  Start (){
		
	}
	
	public	virtual  void  Update (){
		if (Input.GetMouseButtonDown(0)) ((Animator)GetComponent(typeof(Animator))).SetInteger("name", 1);
		if (Input.GetMouseButtonDown(1)) ((Animator)GetComponent(typeof(Animator))).SetInteger("name", 2);
		if (Input.GetMouseButtonDown(2)) ((Animator)GetComponent(typeof(Animator))).SetInteger("name", 3);
		if (Input.GetKeyDown("space")) ((Animator)GetComponent(typeof(Animator))).SetInteger("name", 4);
		if (Input.GetKeyUp("space")) ((Animator)GetComponent(typeof(Animator))).SetInteger("name", 0);
	}
}
