/*
 * GoUrl plays the uibtn sound, waits one second, then opens a non-empty UrlAddress; the once flag
 * lets this run a single time.
 */
using UnityEngine;
using System.Collections;

public class OpenUrl : MonoBehaviour {
	public string UrlAddress;
	bool once;
	public void GoUrl()
	{
		StartCoroutine (GoUrl2 ());
	}
	public IEnumerator GoUrl2()
	{

		
		
		if (!once) {
			once = true;
			AudioController.Play("uibtn");

			yield return new WaitForSeconds(1f);
			if(UrlAddress!=string.Empty)
				Application.OpenURL (UrlAddress);

		}


	}


}
