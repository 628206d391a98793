/*
 * Covers the screen with fadeOutTexture tinted black at an alpha that OnGUI steps by fadeDir and
 * clamps to 0..1. fadeOut darkens for 1.9 seconds and then fades back in, while fadeOutNoTime only
 * darkens. A fade-in that drops below 0.02 disables the component.
 */
using System.Collections;
using UnityEngine;

public class FadeControl : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public float fadeSpeed;

	public int drawDepth;

	public float alpha;

	private int fadeDir;

	private bool once;

	public bool IsItFadeIn;

	public bool IsItAnimation;

	public FadeControl()
	{
		fadeSpeed = 1;
		drawDepth = -1000;
	}

	public virtual void OnEnable()
	{
		if (IsItAnimation)
		{
			if (IsItFadeIn)
			{
				fadeDir = -1;
			}
			if (IsItFadeIn == false)
			{
				fadeDir = 1;
			}
		}
	}

	public virtual void OnGUI()
	{
		// OnGUI can run several times per frame, and each call adds fadeDir times fadeSpeed times
		// Time.deltaTime again.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0, 0, 0, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
		if (alpha > 0.9f && fadeDir == 1)
		{
			alpha = 1;
		}
		if (alpha < 0.02f && fadeDir == -1)
		{
			alpha = 0;
			this.enabled = false;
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

	public virtual void fadeOutNoTime()
	{
		fadeDir = 1;
	}

	public virtual void Main()
	{
	}
}
