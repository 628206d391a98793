/*
 * On the first click on this object, sets the Animator's Position to 2. After that, once makes it
 * ignore clicks.
 */
using UnityEngine;

[System.Serializable]
public class SecretPc : MonoBehaviour {

	private bool once;
	
	void  OnMouseDown (){
		
		if(!once){
		(GetComponent(typeof(Animator)) as Animator).SetInteger("Position", 2);
		once = true;}
	}
}
