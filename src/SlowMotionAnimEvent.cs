/*
 * Animation events call these to set the global time scale, matching this object's AudioSource
 * pitch when it has one.
 */
using UnityEngine;

[System.Serializable]
public class SlowMotionAnimEvent : MonoBehaviour
{

	public	virtual  void  SlowMotion (float TimeScale){
		Time.timeScale = TimeScale;
		if (GetComponent<AudioSource>()) GetComponent<AudioSource>().pitch = TimeScale;
	}
	
	public	virtual  void  SlowMotionEND (){
		Time.timeScale = 1;
		if (GetComponent<AudioSource>()) GetComponent<AudioSource>().pitch = 1;
	}
}
