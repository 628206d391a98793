/*
 * Silences the global listener on Awake. After delay seconds it raises the volume every 0.1 s
 * until it reaches 1, and copies the level into Volume before each step.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeInAudio : MonoBehaviour
{
	public float delay;
	public float FadeSpeed;
	public float Volume;

	public FadeInAudio()
	{
	}

	public virtual void Awake()
	{
		AudioListener.volume = 0;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(delay);
		while (AudioListener.volume < 1)
		{
			Volume = AudioListener.volume;
			// Each step adds FadeSpeed/100 times the current frame's deltaTime; with FadeSpeed 10
			// at 60 fps that is about 0.0017 per step.
			AudioListener.volume += FadeSpeed / 100 * Time.deltaTime;
			yield return new WaitForSeconds(0.1f);
		}
	}

	public virtual void Main()
	{
	}
}
