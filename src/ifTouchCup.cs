/*
 * A click waits until the player is within 0.5 units on x with positive x scale, then disables the
 * pause menu, hides text, sets PointGo2's cutanim to 3, and finally toggles the listed objects and
 * camera.
 */
using UnityEngine;
using System.Collections;
public class ifTouchCup : MonoBehaviour
{
	public GameObject Player;//player object
	public GameObject CamToActive;
	public GameObject[] ObjToActive;
	public GameObject[] ObjToDeactive;
	public string ObjNeedName;
	bool once;
	public bool SelfDestroy;
	int i;
	int j;
	IEnumerator OnMouseDown()
	{
		while (!once)
		{
			if (Mathf.Abs(Player.transform.position.x - transform.position.x)<0.5f){
				// Without a main camera or with a non-positive x scale the poll just repeats.
				if (Camera.main)
				if (Player.transform.localScale.x>0)
				{
					((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled=false;
					((Type)Camera.main.GetComponent(typeof(Type))).ShowText=false;
					((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim=3;
					var scale = Player.transform.localScale;
					scale.x=0.09530669f;
					Player.transform.localScale=scale;
					once = true;
				}
			}
			yield return new WaitForSeconds(0.001f);
		}
		while (once){
		for (i = 0; i<ObjToActive.Length; i++ ){
		if (ObjToActive[i])
		ObjToActive[i].SetActive(true);
		}
		for (j = 0; j<ObjToDeactive.Length; j++ ){
		if (ObjToDeactive[j])
		ObjToDeactive[j].SetActive(false);
		}
		
		if (CamToActive)
		CamToActive.SetActive(true);
		
		// After both loops i and j equal the array lengths, so only SelfDestroy decides
		// destruction.
		if (i==ObjToActive.Length && j==ObjToDeactive.Length && SelfDestroy==true)
			Destroy(gameObject);
			once = false;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
