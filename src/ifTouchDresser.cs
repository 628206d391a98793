/*
 * Polls every 0.1 s after a click; when the player is within 0.5 units on x it hides the text, and
 * once PointGo2 reports MidAnimation it activates SecondCam and Dresser and stops.
 */
using UnityEngine;
using System.Collections;

public class ifTouchDresser : MonoBehaviour
{
	public bool ok;
	public GameObject Player;//player object
	public GameObject SecondCam;
	
	public GameObject Dresser;
	
	public Camera MainCam;
	public bool once = true;
	IEnumerator OnMouseDown()
	{
		while (once)
		{
			if (Mathf.Abs(Player.transform.position.x - transform.position.x)<0.5f){
			((Type)MainCam.GetComponent(typeof(Type))).ShowText=false;
			if (((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation==true)
			{
				SecondCam.SetActive(true);
				Dresser.SetActive(true);
				once = false;
			}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
