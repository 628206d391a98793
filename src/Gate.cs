/*
 * Start runs an endless loop that waits 0.3 s per pass and does nothing else, so attaching it has
 * no visible effect.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Gate : MonoBehaviour {

	 public GameObject Player;
	 public GameObject Guard;
	public GameObject Guard2;
	 public GameObject Basket;
	 public GameObject BasketFull;
	private bool once;
	public Gate() {
	}

	public virtual IEnumerator Start () {
		while (true) {
			yield return new WaitForSeconds(0.3f);
		}
	}

	public virtual void Main () {
	}

}
