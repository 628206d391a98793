/*
 * Empty behaviour: Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Scar : MonoBehaviour
{

	public	virtual  void  Start (){
		
	}
	
	public	virtual  void  Update (){
		
	}
}
