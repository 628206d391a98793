/*
 * If ManFrame is active when clicked, waits for the player to be within 0.5 units on x during
 * MidAnimation, then activates Cam and FrameRotActive and, a second later, FrameRevActive.
 */
using UnityEngine;
using System.Collections;

public class ifTouchFrameAllah : MonoBehaviour
{
	public GameObject Player;//player object
	public GameObject Cam;
	public GameObject ManFrame;
	public GameObject FrameRotActive;
	public GameObject FrameRevActive;
	bool once = true;
	IEnumerator OnMouseDown()
	{
		// Checked once per click; activating ManFrame later needs a new click.
		if (ManFrame.active==true)
		{	
			((Type)Camera.main.GetComponent(typeof(Type))).ShowText=false;
			while (once)
			{
				if (Mathf.Abs(Player.transform.position.x - transform.position.x)<0.5f){
				
					if (((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation==true)
					{
						Cam.SetActive(true);
						FrameRotActive.SetActive(true);
						yield return new WaitForSeconds(1);
						FrameRevActive.SetActive(true);
						once = false;
					}
				}
				yield return new WaitForSeconds(0.1f);
			}
		}
	}
}
