/*
 * Every frame, copies GameSpeed (1 by default) into Time.timeScale and into this object's
 * AudioSource pitch, if it has one.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GameSpeedByAnim : MonoBehaviour {

	 public float GameSpeed;
	public GameSpeedByAnim() {
		this.GameSpeed = 1f;
	}

	public virtual void Update () {
		Time.timeScale = this.GameSpeed;
		if (this.GetComponent<AudioSource>()) {
			this.GetComponent<AudioSource>().pitch = this.GameSpeed;
		}
	}

	public virtual void Main () {
	}

}
