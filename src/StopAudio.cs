/*
 * When the object starts, stops the audio entry named AudioName through AudioController, fading
 * out over FadeTime.
 */
using UnityEngine;

[System.Serializable]
public class StopAudio : MonoBehaviour {

	public string AudioName;
	 public float FadeTime;
	
	// Use this for initialization
	void  Start (){
		AudioController.Stop (AudioName ,  FadeTime  );
	}
}
