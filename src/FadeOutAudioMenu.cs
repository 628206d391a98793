/*
 * Fades the global listener volume to 0 over fadeTime seconds the first time the touchMenu on the
 * same object reports dokme 2; once stops later frames from starting another fade.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeOutAudioMenu : MonoBehaviour
{
	public float fadeTime;
	private bool once;

	public FadeOutAudioMenu()
	{
		fadeTime = 4f;
	}

	public virtual IEnumerator FadeAudio(float timer, Fade fadeType)
	{
		float start = fadeType == Fade.In ? 0 : 1f;
		float end = fadeType == Fade.In ? 1f : 0;
		float i = 0;
		// i runs from 0 to just past 1 at 1/timer per second, so fadeTime 4 gives 0.25 per second.
		// Mathf.Lerp clamps i, so the last step lands exactly on end. A timer of 0 makes step
		// infinite, and the fade finishes in one step.
		float step = 1f / timer;
		while (i <= 1f)
		{
			i += step * Time.deltaTime;
			AudioListener.volume = Mathf.Lerp(start, end, i);
			yield return null;
		}
	}

	public virtual void Update()
	{
		if (((touchMenu)GetComponent(typeof(touchMenu))).dokme == 2 && !once)
		{
			once = true;
			StartCoroutine(FadeAudio(fadeTime, Fade.Out));
		}
	}

	public virtual void Main()
	{
	}
}
