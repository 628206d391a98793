/*
 * Sets the global listener volume to 1 on Awake. Once Start's delay has passed, it lowers the
 * volume each frame until it reaches 0. Update also copies the volume and the whole seconds since
 * startup into Volume and Timer.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeOutAudio : MonoBehaviour
{
	public float delay;
	public float FadeSpeed;
	public float Volume;
	public int Timer;
	private bool StartFade;

	public FadeOutAudio()
	{
	}

	public virtual void Awake()
	{
		AudioListener.volume = 1;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(delay);
		StartFade = true;
	}

	public virtual void Update()
	{
		Volume = AudioListener.volume;
		// realtimeSinceStartup ignores timeScale, and the cast truncates, so 3.9 s reads as 3.
		Timer = (int) Time.realtimeSinceStartup;
		if (AudioListener.volume > 0 && StartFade)
		{
			// FadeSpeed 50 lowers the volume by 0.5 per second, so silence comes about 2 s after
			// the delay.
			AudioListener.volume -= FadeSpeed / 100 * Time.deltaTime;
		}
	}

	public virtual void Main()
	{
	}
}
