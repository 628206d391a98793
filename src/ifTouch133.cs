/*
 * While clicked, polls every 0.01 s and loads the Episode02-2 scene once the player is within 0.5
 * units on x and PointGo2 reports MidAnimation.
 */
using UnityEngine;
using System.Collections;

public class ifTouch133 : MonoBehaviour
{
	public GameObject Player;//player object
	public GameObject CamToActive;
	public GameObject MainCamera;
	public GameObject ThisObject;
	public bool HaveKnife;
	IEnumerator OnMouseDown()
	{
		while (true)
		{
			// Only the x distance counts; height is ignored.
			if (Mathf.Abs(Player.transform.position.x - transform.position.x)<0.5f){
				
			
			
			//если рука игрока в анимации атаки засчитываем в пользу игрока
				if (((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation==true)
				{
					if (HaveKnife==false)
					{
						Application.LoadLevel("Episode02-2");
						
					}
					if (HaveKnife==true)
					{
						Application.LoadLevel("Episode02-2");
					}
			}
			}
			yield return new WaitForSeconds(0.01f);
		}
	}
}
