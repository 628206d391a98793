/*
 * Every 0.2 s, checks whether the player has reached the Obelisk and, if so, starts a cutscene.
 * Three conditions must hold: the player is within 1 unit of the Obelisk on X, PointGo2.AnimBool
 * is true, and either CheckVase is set or Police1 is within 2 of a fixed X. The cutscene blocks
 * walking, sets Animator Position to 102, places the player at a fixed X and X scale, and
 * activates Cinema.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class FirstCamera : MonoBehaviour {

	 public GameObject Player;
	 public GameObject Obelisk;
	 public GameObject Police1;
	 public GameObject Cinema;
	 public bool CheckVase;
	private bool once;
	public FirstCamera() {
	}

	public virtual IEnumerator Start () {
		while (!once) {
			if (Obelisk) {
				if ((!(Mathf.Abs(Player.transform.position.x - Obelisk.transform.position.x) >= 1)) && ((CheckVase || !(Mathf.Abs(Police1.transform.position.x - (-5.266f)) >= 2)) && (((PointGo2) Player.GetComponent(typeof(PointGo2))).AnimBool))) {
					((PointGo2) Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
					((Animator) Player.GetComponent(typeof(Animator))).SetInteger("Position", 102);
					var position = Player.transform.position;
					position.x = -4.966f;
					Player.transform.position = position;
					var scale = Player.transform.localScale;
					scale.x = -0.09530669f;
					Player.transform.localScale = scale;
					Cinema.SetActive(true);
					once = true;
				}
			}
			// If the Obelisk is destroyed, watching ends without the cutscene.
			if (!Obelisk) {
				once = true;
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

	public virtual void Main () {
	}

}
