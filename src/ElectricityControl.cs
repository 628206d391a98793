/*
 * Drives a power outage as one coroutine of four polling loops, with each flip of once moving to
 * the next loop. Loop one waits for LabFuse to be destroyed, then plays powerdown, darkens
 * FlashLight and deactivates ObjToActive. Loop two waits for FuseFake to be active and reverses
 * that. Loops three and four swap ArashBefore for ArashLaser once both CapsFull objects are active
 * and the player is left of x 1.3, or later right of x 0.5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ElectricityControl : MonoBehaviour {

	 public GameObject Player;
	 public GameObject CapsFull1;
	 public GameObject CapsFull2;
	 public GameObject LabFuse;
	 public GameObject FuseFake;
	 public GameObject ArashLaser;
	 public GameObject ArashBefore;
	 public GameObject[] ObjToActive;
	 private bool once;
	public ElectricityControl() {
	}

	public virtual IEnumerator Start () {
		while (!once) {
			// A destroyed GameObject compares as false, so this fires once LabFuse is destroyed
			// elsewhere.
			if (!LabFuse) {
				AudioController.Play("powerdown", 1f, 0f, 0f);
				((FlashLight) Player.GetComponent(typeof(FlashLight))).IsItDark = true;
				for( int j=0 ; j<ObjToActive.Length ; j++)
					ObjToActive[j].SetActive(false);
				once = true;
			}
			yield return new WaitForSeconds(0.25f);
		}
		while (once) {
			if (FuseFake.activeInHierarchy) {
				AudioController.Play("tvonoff", 1f, 0f, 0f);
				((FlashLight) Player.GetComponent(typeof(FlashLight))).IsItDark = false;
				for( int i=0 ; i<ObjToActive.Length ; i++)
					ObjToActive[i].SetActive(true);
				once = false;
			}
			yield return new WaitForSeconds(0.3f);
		}
		while (!once) {
			if ((CapsFull1.activeInHierarchy && CapsFull2.activeInHierarchy) && (!(Player.transform.position.x >= 1.3f))) {
				ArashBefore.SetActive(false);
				ArashLaser.SetActive(true);
				once = true;
			}
			// If either cap is inactive, loop three ends without the swap, and loop four then
			// waits for the player to move right of x 0.5.
			if ((!CapsFull1.activeInHierarchy || !CapsFull2.activeInHierarchy)) {
				once = true;
			}
			yield return new WaitForSeconds(0.3f);
		}
		while (once) {
			if ((CapsFull1.activeInHierarchy && CapsFull2.activeInHierarchy) && (!(Player.transform.position.x <= 0.5f))) {
				ArashBefore.SetActive(false);
				ArashLaser.SetActive(true);
				once = false;
			}
			yield return new WaitForSeconds(0.3f);
		}
	}

	public virtual void Main () {
	}

}
