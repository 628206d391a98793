/*
 * Once StartTimer is set, shows a nine-second countdown, then a final message, and sets the Cinema
 * Animator's Position to 1. Start runs a one-second loop for the object's whole life. Each tick
 * plays AudioName until Finished and AudioName2 afterwards, so ticking begins even before
 * StartTimer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class DrinkCounter : MonoBehaviour {

	 public GameObject Cinema;
	 private int Sec;
	 public bool once ;
	 private float endTime;
	 private string TimeShow;
	 public bool StartTimer;
	 public string AudioName;
	 public string AudioName2;
	 private bool Finished ;
	public DrinkCounter() {
		once = true;
	}

	public virtual IEnumerator Start () {
		while (true) {
			if (Finished) {
				AudioController.Play(AudioName2, 1f, 0f, 0f);
			}
			if (!Finished) {
				AudioController.Play(AudioName, 1f, 0f, 0f);
			}
			yield return new WaitForSeconds(1f);
		}
	}

	public virtual void Update () {
		if (StartTimer) {
			if (once) {
				// endTime is fixed on the first Update with StartTimer true, because once starts
				// true from the constructor.
				endTime = Time.time + 9f;
				once = false;
			}
			// The cast truncates: 9.0 s left shows 00:09 and 8.7 s shows 00:08. Finished is set as
			// soon as less than one second remains.
			int remaining = (int) (endTime - Time.time);
			if (remaining == 0) {
				Finished = true;
				( (Animator) Cinema.GetComponent(typeof(Animator))).SetInteger("Position", 1);
			}
			if (remaining < 0) {
				remaining = 0;
			}
			if (!Finished) {
				TimeShow = remaining.ToString();
				( (Text) this.GetComponent(typeof(Text))).text = "00:0" + TimeShow;
			}
			if (Finished) {
				( (Text) this.GetComponent(typeof(Text))).text = "Drink     Red!";
			}
		}
	}

	public virtual void Main () {
	}

}
