/*
 * Three seconds after start, activates Bg only if FpsObj is inactive, and deactivates it
 * otherwise.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CheckFPS : MonoBehaviour 
{
public GameObject FpsObj;
public GameObject Bg;
public IEnumerator Start ()
{
	yield return new WaitForSeconds(3);
	//check the fps
	if (!FpsObj.activeSelf)
	{
		 Bg.SetActive(true);
	}else{
		 Bg.SetActive(false);
	}

}
}
