/*
 * Polls every 0.25 seconds until the watched object is destroyed or unassigned. It then plays an
 * optional sound and animation, switches the listed objects on and off, and, if set, hides itself
 * half a second later.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class AfterObjectPickup : MonoBehaviour
{
	public GameObject Player;
	public GameObject ObjWillRemove;
	public GameObject[] ObjToActive;
	public GameObject[] ObjToDeactive;
	public string AudioName;
	public string AnimName;
	public bool DestroyAtEnd;
	private bool once;



	public AfterObjectPickup ()
	{

	}
	
	public virtual IEnumerator Start ()
	{
		while (once == false) {
			// Unity's bool test on an object is false once it is destroyed, so this fires once the
			// removed object is gone.
			if (!ObjWillRemove) {
				if (AudioName != string.Empty) {
					AudioController.Play (AudioName, 1, 0, 0);
				}

				if ((Animation)this.GetComponent(typeof(Animation)) != null) {
					((Animation)this.GetComponent(typeof(Animation))).Play (AnimName);
				}

				for (int i =0; i < ObjToActive.Length; i ++ ) {
					ObjToActive[i].SetActive(true);
				}

				for (int j =0; j < ObjToDeactive.Length; j ++ ) {
					ObjToDeactive[j].SetActive(false);
				}


				if (DestroyAtEnd) {
					yield return new WaitForSeconds(0.5f);
					this.gameObject.SetActive(false);
				}

				once = true;

			}

			yield return new WaitForSeconds(0.25f);
		}



 
		
	}
				


	
}
