/*
 * Fades a full-screen texture in from opaque at scene start, then fades it back to opaque and
 * loads LevelToGo. Start sets the opacity and raises chekReady after WaitTime seconds. Update
 * turns chekReady into FadeCheck = 1, which flips the direction of the opacity change and switches
 * OnGUI from the In tint to the Out tint.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour
{
	public Texture FadeTexture;
	public float RedIn;
	public float GreenIn;
	public float BlueIn;
	public float RedOut;
	public float GreenOut;
	public float BlueOut;
	public float WaitTime;
	public float FadeInSpeed;
	public float FadeOutSpeed;
	public string LevelToGo;
	private float FadeOpacity;
	private float FadeCheck;
	private float chekReady;

	public FadeInOut()
	{
	}

	public virtual IEnumerator Start()
	{
		// Opacity starts above 1 and falls toward 0; at FadeInSpeed 1 this takes about 1.1 s.
		FadeOpacity = 1.1f;
		FadeCheck = 0;
		yield return new WaitForSeconds(WaitTime);
		chekReady = 1;
	}

	public virtual void Update()
	{
		// Once FadeCheck is 1 this branch stops, so if WaitTime is shorter than the fade-in, the
		// fade-out starts from whatever opacity remains.
		if (FadeOpacity > 0 && FadeCheck == 0)
		{
			FadeOpacity -= FadeInSpeed * Time.deltaTime;
		}
		if (FadeOpacity < 1.3f && FadeCheck == 1)
		{
			FadeOpacity += FadeOutSpeed * Time.deltaTime;
		}
		if (chekReady == 1)
		{
			FadeCheck = 1;
		}
		// The level loads once opacity passes 1.3; rising from 0 at FadeOutSpeed 1, that takes
		// about 1.3 s.
		if (FadeOpacity > 1.3f && FadeCheck == 1)
		{
			Application.LoadLevel(LevelToGo);
		}
	}

	public virtual void OnGUI()
	{
		GUI.depth = -400;
		if (FadeCheck == 0)
		{
			GUI.color = new Color(RedIn, GreenIn, BlueIn, FadeOpacity);
		}
		if (FadeCheck == 1)
		{
			GUI.color = new Color(RedOut, GreenOut, BlueOut, FadeOpacity);
		}
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);
	}

	public virtual void Main()
	{
	}
}
