/*
 * When the object is clicked, polls every 0.05 seconds until the main camera's FadeControl is
 * enabled and at full alpha, then activates the target camera object and stops polling.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class ActiveCameraNewPlace : MonoBehaviour
{
	public GameObject CamToActive;
	public GameObject MainCam;
	private bool once;

	public ActiveCameraNewPlace ()
	{
		once = true;
	}

	public virtual IEnumerator OnMouseDown ()
	{
		
		while (once) {
			if (((FadeControl)MainCam.GetComponent(typeof(FadeControl))).enabled) {
				if (((FadeControl)MainCam.GetComponent(typeof(FadeControl))).alpha == 1) {
					CamToActive.SetActive(true);
					once = false;
				}
			}
				
			yield return new WaitForSeconds(0.05f);
		}
	}
}
