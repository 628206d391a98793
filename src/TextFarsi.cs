/*
 * Holds a string in Txt for the Inspector; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class TextFarsi : MonoBehaviour
{
	public	string Txt;
	
	public	virtual  void  Update (){
	}
}
