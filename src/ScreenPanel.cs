/*
 * Copies the PassHolder string of the Password component on PassChecker into this object's UI Text
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScreenPanel : MonoBehaviour {

	public GameObject PassChecker; 

	void  Update (){
		(GetComponent(typeof(Text)) as Text).text = (PassChecker.GetComponent(typeof(Password)) as Password).PassHolder; 
	}
}
