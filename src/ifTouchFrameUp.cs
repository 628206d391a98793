/*
 * When ok, a click hides the text, disables the pause menu, then waits for the player within 0.6
 * units on x during MidAnimation to activate Cam and FrameRotActive and, one second later,
 * RevFrame.
 */
using UnityEngine;
using System.Collections;

public class ifTouchFrameUp : MonoBehaviour
{
	public bool ok;
	public GameObject Player;//player object
	public GameObject Cam;
	public GameObject RevFrame;
	public GameObject FrameRotActive;
	bool once = true;
	IEnumerator OnMouseDown()
	{
		// If ok is false the click does nothing.
		if (ok)
		{	
			((Type)Camera.main.GetComponent(typeof(Type))).ShowText=false;
			((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled=false;
			while (once==true)
			{
			if (Mathf.Abs(Player.transform.position.x - transform.position.x)<0.6f){
				
				if (((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation==true)
				{
					((Type)Camera.main.GetComponent(typeof(Type))).ShowText=false;
					Cam.SetActive(true);
					FrameRotActive.SetActive(true);
					yield return new WaitForSeconds(1);
					RevFrame.SetActive(true);
					once = false;
				}
			}
			yield return new WaitForSeconds(0.1f);
			}
		}
	}
}
