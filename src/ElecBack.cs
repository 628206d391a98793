/*
 * Restores power once the player passes this object to the right. Every half second Start compares
 * X positions. On the first crossing it clears FlashLight's dark and torch flags, plays powerback,
 * activates Lightt and ends the loop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ElecBack : MonoBehaviour {

	 public GameObject Player;
	 public GameObject Lightt;
	 private bool once;
	public ElecBack() {
	}

	public virtual IEnumerator Start () {
		while (!once) {
			if (Player.transform.position.x > this.transform.position.x) {
				((FlashLight) Player.GetComponent(typeof(FlashLight))).IsItDark = false;
				((FlashLight) Player.GetComponent(typeof(FlashLight))).TorchIsOn = false;
				AudioController.Play("powerback", 1f, 0f, 0f);
				Lightt.SetActive(true);
				once = true;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}

	public virtual void Main () {
	}

}
