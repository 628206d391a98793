/*
 * Fades the AudioSource on the same object once at start, in or out as FadeInn chooses. After
 * WaitSecBefore seconds it moves the volume by FadeSpeed/100 every 0.01 s until it reaches 1 or 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeInAudioSource : MonoBehaviour
{
	public bool FadeInn;
	public float WaitSecBefore;
	public float FadeSpeed;

	public FadeInAudioSource()
	{
	}

	public virtual void Start()
	{
		if (FadeInn)
		{
			StartCoroutine(FadeIn());
		}
		else
		{
			StartCoroutine(FadeOut());
		}
	}

	public virtual IEnumerator FadeIn()
	{
		// Volume is zeroed before the wait, so the sound stays silent through the delay; FadeOut
		// instead starts from whatever volume the source already has.
		GetComponent<AudioSource>().volume = 0;
		yield return new WaitForSeconds(WaitSecBefore);
		while (GetComponent<AudioSource>().volume < 1)
		{
			// The step is fixed per tick and not scaled by frame time: FadeSpeed 5 adds 0.05 a
			// step, so about 20 steps reach 1.
			GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume + FadeSpeed / 100;
			yield return new WaitForSeconds(0.01f);
		}
	}

	public virtual IEnumerator FadeOut()
	{
		yield return new WaitForSeconds(WaitSecBefore);
		while (GetComponent<AudioSource>().volume > 0)
		{
			GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume - FadeSpeed / 100;
			yield return new WaitForSeconds(0.01f);
		}
	}

	public virtual void Main()
	{
	}
}
