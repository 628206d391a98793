/*
 * Shows a countdown in this object's Text. The first Update with StartTimer set fixes the end
 * time, and each frame then writes the whole seconds left. A coroutine plays the tick sound each
 * second until time runs out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class PelbetorCounter : MonoBehaviour
{
	public GameObject Player;
	public bool TimeFinished;
	public int TimeLeft;
	public bool once;
	public GameObject Cinema;
	public GameObject Cinema2;
	public GameObject Guard;
	public bool StartTimer;
	public string AudioName;

	private float endTime;
	private int Sec;
	private string TimeShow;
	
	public PelbetorCounter ()
	{
		once = true;
	}

	public virtual IEnumerator Start ()
	{
		while (true) {
			if (StartTimer) {
				if (TimeFinished == false) {
					AudioController.Play (AudioName, 1, 0, 0);
				}
			}
			yield return new WaitForSeconds(1);
		}
	}

	public virtual void Update ()
	{
		if (StartTimer) {
			if (once) {
				endTime = Time.time + TimeLeft;
				once = false;
			}

			int	sec = (int)(endTime - Time.time);

			// The int cast truncates toward zero, so sec reads 0 for the whole last second; for
			// example, 0.7 s left gives 0.
			if (sec == 0) {
				TimeFinished = true;
				if (Guard.activeInHierarchy) {
					Cinema2.SetActive(true);
				}
			}
			
			if(sec<0) {
				sec = 0;
			}

			// With the guard inactive, the second cinema starts once time is up and walking is no
			// longer disabled.
			if (TimeFinished && Guard.activeInHierarchy == false) {
				if (((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking == false) {
					Cinema2.SetActive(true);
				}
			}
			
			TimeShow = sec.ToString ();
			((Text)this.GetComponent(typeof(Text))).text = TimeShow;
		}

	}
}
