/*
 * While space or the Menu key is held, sets Time.timeScale, and this object's AudioSource pitch if
 * it has one, to apm (10 by default). Releasing either key sets both back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GameSpeed : MonoBehaviour {

	 public float apm;
	public GameSpeed() {
		apm = 10f;
	}

	public virtual void Update () {
		if (Input.GetKeyDown("space") || Input.GetKeyDown(KeyCode.Menu)) {
			if (this.GetComponent<AudioSource>()) {
				this.GetComponent<AudioSource>().pitch = apm;
			}
			Time.timeScale = apm;
		}
		if (Input.GetKeyUp("space") || Input.GetKeyUp(KeyCode.Menu)) {
			if (this.GetComponent<AudioSource>()) {
				this.GetComponent<AudioSource>().pitch = 1f;
			}
			Time.timeScale = 1f;
		}
	}

	public virtual void Main () {
	}

}
