/*
 * Fades the screen to black, and by default the global audio too, then loads LevelToGo one second
 * later. OnGUI raises alpha and draws the overlay. Update starts GoLevel once, guarded by once,
 * after alpha nears 1 and, when FadeAudio is set, the volume nears 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeOutGoLevel : MonoBehaviour
{
	private bool once;
	public float fadeSpeed;
	private float alpha;
	public string LevelToGo;
	public bool FadeAudio;

	public FadeOutGoLevel()
	{
		fadeSpeed = 1f;
		FadeAudio = true;
	}

	public virtual void Start()
	{
		// Resetting the volume to 1 makes the audio fade start from full.
		AudioListener.volume = 1;
	}

	public virtual void Update()
	{
		if (FadeAudio)
		{
			if (AudioListener.volume > 0)
			{
				// The volume falls at fadeSpeed/8 per second, so at fadeSpeed 1 it reaches 0 in
				// about 8 s.
				AudioListener.volume -= fadeSpeed * Time.deltaTime / 8;
			}
			if (alpha > 0.99f && !once && AudioListener.volume < 0.01f)
			{
				StartCoroutine(GoLevel());
				once = true;
			}
		}
		if (!FadeAudio)
		{
			if (alpha > 0.99f && !once)
			{
				StartCoroutine(GoLevel());
				once = true;
			}
		}
	}

	public virtual IEnumerator GoLevel()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(LevelToGo);
	}

	public virtual void OnGUI()
	{
		// This runs on every OnGUI call, which can happen several times per frame, so at fadeSpeed
		// 1 the fade takes at most about 10 s.
		alpha += fadeSpeed / 10 * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0, 0, 0, alpha);
		GUI.depth = -1000;
		// Tinting the built-in white texture black gives a black overlay without any texture
		// field.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		if (alpha > 0.99f)
		{
			alpha = 1;
		}
	}

	public virtual void Main()
	{
	}
}
