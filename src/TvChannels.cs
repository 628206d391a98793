/*
 * Each frame, gives TvLight the colour of CameraColor's sprite. When that alpha is exactly zero,
 * both the TV light and the TV screen are turned off.
 */
using UnityEngine;

[System.Serializable]
public class TvChannels : MonoBehaviour {

	public GameObject TvLight;
	public GameObject TvScreen;
	public GameObject CameraColor;


	void  Update (){
		(TvLight.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = (CameraColor.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		if((CameraColor.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color.a == 0){
		TvLight.SetActive(false);
		TvScreen.SetActive(false);
		}
	}
}
