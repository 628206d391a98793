/*
 * Plays the AudioSource once a second and, after StartTimer is set, shows a 60-second countdown in
 * the Text as "04:" plus two-digit seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BombCounter : MonoBehaviour {
	public bool once = true;
	private float endTime;
	private string TimeShow;
	public bool StartTimer;
	public string AudioName;
	
	IEnumerator Start  (){
		for (;;){
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
		}
	}
	void Update (){
		if (StartTimer==true){
			if (once==true){
				endTime = (Time.time + 60f);
				once = false;
			}
			// The cast truncates, so 59.6 seconds left shows 04:59, and the value stops at 00
			// after expiry.
			var time = (int)(endTime - Time.time);
			if (time < 0) time = 0;
			TimeShow = time.ToString("00");
			((Text)this.GetComponent(typeof(Text))).text = "04:" + TimeShow;
		}
	}
}
