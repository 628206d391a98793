/*
 * Draws a black full-screen texture whose alpha moves in the direction of fadeDir on each GUI
 * pass. fadeIn() turns the direction toward clear, and the fadeOut() coroutine darkens for 1.9 s
 * before calling fadeIn(). fadeDir starts at 0, so the screen stays at alpha 1 until one of them
 * is called.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeInOutCinematic : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	public float fadeSpeed;
	private int drawDepth;
	public float alpha;
	private int fadeDir;
	private bool once;

	public FadeInOutCinematic()
	{
		fadeSpeed = 1;
		drawDepth = -1000;
		alpha = 1;
	}

	public virtual void OnGUI()
	{
		// OnGUI can run several times per frame, so the change within one frame may be a multiple
		// of fadeSpeed * deltaTime.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0, 0, 0, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
		// Both snaps skip the tail of a fade: alpha past 0.9 while darkening jumps to 1, and alpha
		// below 0.02 while clearing jumps to 0.
		if (alpha > 0.9f && fadeDir == 1)
		{
			alpha = 1;
		}
		if (alpha < 0.02f && fadeDir == -1)
		{
			alpha = 0;
		}
	}

	public virtual void fadeIn()
	{
		fadeDir = -1;
	}

	public virtual IEnumerator fadeOut()
	{
		fadeDir = 1;
		yield return new WaitForSeconds(1.9f);
		fadeIn();
	}

	public virtual void Main()
	{
	}
}
