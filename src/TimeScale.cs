/*
 * Sets the global time scale to ScaleTime, which defaults to 1, whenever the component starts or
 * is enabled.
 */
using UnityEngine;

[System.Serializable]
public class TimeScale : MonoBehaviour {
	public float ScaleTime;
	public TimeScale(){
	ScaleTime = 1f;

	}
	void Start () {
		Time.timeScale = ScaleTime;
		

	}
	void OnEnable () {
		Time.timeScale = ScaleTime;
	}
	void Main () {
	}
}
