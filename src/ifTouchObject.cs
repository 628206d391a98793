/*
 * On click, waits for the player to come within 0.5 units horizontally of this object. When
 * NeedAnything is set, it also needs the camera's Inventory to name ObjNeedName and have an item
 * selected. It then disables the camera's TouchPauseMenu and Type components, switches the listed
 * objects on and off, enables an optional camera, and can destroy itself. The once flag carries
 * the result of the waiting loops into the final block.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
public class @ifTouchObject : MonoBehaviour
{
	 public GameObject Player;

	 public Camera CamToActive;

	 public GameObject[] ObjToActive;

	 public GameObject[] ObjToDeactive;

	 public String ObjNeedName;

	 public Boolean NeedAnything;

	 public Boolean SelfDestroy;

	 private Boolean once;

	 private int i;

	 private int j;

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		if (Camera.main!=null&&(NeedAnything))
		{
			// Polls every 0.01 seconds only while NeedName equals ObjNeedName. If the names
			// differ, the loop ends without setting once, and the click does nothing.
			while ((((Inventory)Camera.main.GetComponent(typeof(Inventory))).NeedName==ObjNeedName&&(!once)))
			{
				// Example: a player at x 3.2 and an object at x 3.6 differ by 0.4, which is under
				// 0.5, so this passes.
				if ((!(Mathf.Abs(Player.transform.position.x - transform.position.x)>=0.5f)&&(((Inventory)Camera.main.GetComponent(typeof(Inventory))).selected)))
				{
					((Inventory)Camera.main.GetComponent(typeof(Inventory))).removing = true;
					((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
					((Type)Camera.main.GetComponent(typeof(Type))).enabled = false;
					once = true;
				}
				yield return new WaitForSeconds(0.01f);
			}
		}
		if (Camera.main!=null&&(!NeedAnything))
		{
			while ((!once))
			{
				if ((!(Mathf.Abs(Player.transform.position.x - transform.position.x)>=0.5f)))
				{
					((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
					((Type)Camera.main.GetComponent(typeof(Type))).enabled = false;
					once = true;
				}
				yield return new WaitForSeconds(0.01f);
			}
		}
		// Runs a single pass, because once is cleared at its end. Null entries in either array are
		// skipped.
		while ((once))
		{
			i = 0;
			while(i<ObjToActive.Length)
			{
				if(ObjToActive[i]!=null)
				{
					ObjToActive[i].SetActive(true);
				}
				i++;
			}
			j = 0;
			while(j<ObjToDeactive.Length)
			{
				if(ObjToDeactive[j]!=null)
				{
					ObjToDeactive[j].SetActive(false);
				}
				j++;
			}
			if (CamToActive!=null)
			{
				CamToActive.enabled = true;
			}
			// After both loops, i and j always equal the array lengths, so only SelfDestroy
			// decides.
			if ((i==ObjToActive.Length&&j==ObjToDeactive.Length&&SelfDestroy))
			{
				Destroy(gameObject);
			}
			once = false;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
