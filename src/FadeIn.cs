/*
 * Fades a full-screen tinted texture from opaque to clear when the scene starts. The Start
 * coroutine lowers FadeOpacity once per frame, and OnGUI draws the texture at that alpha until
 * Start disables the component.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeIn : MonoBehaviour
{
	public Texture FadeTexture;
	public float FadeSpeed;
	public float Red;
	public float Green;
	public float Blue;
	public int FadeDepth;
	private float FadeOpacity;

	public FadeIn()
	{
		FadeDepth = -400;
		// The fade starts at 1.1, so with FadeSpeed 1 it takes about 1.1 seconds to reach 0.
		FadeOpacity = 1.1f;
	}

	public virtual IEnumerator Start()
	{
		while (FadeOpacity > 0)
		{
			FadeOpacity -= FadeSpeed * Time.deltaTime;
			yield return null;
		}
		// The loop ends only once opacity is at or below 0, so this branch clamps it to exactly 0
		// and disables the component, which stops OnGUI drawing.
		if (FadeOpacity <= 0.01f)
		{
			FadeOpacity = 0;
			enabled = false;
			yield return null;
		}
	}

	public virtual void OnGUI()
	{
		GUI.depth = FadeDepth;
		GUI.color = new Color(Red, Green, Blue, FadeOpacity);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);
	}

	public virtual void Main()
	{
	}
}
