/*
 * Copies the SpriteRenderer colour of ColorObject onto this renderer's material every frame, so
 * changes follow at once.
 */
using UnityEngine;

[System.Serializable]
public class SetMaterialColor : MonoBehaviour
{
	public	GameObject ColorObject;
	
	public	virtual  void  Start (){
		
	}
	
	public	virtual  void  Update (){
		GetComponent<Renderer>().material.color = ((SpriteRenderer)ColorObject.GetComponent(typeof(SpriteRenderer))).color;
	}
}
