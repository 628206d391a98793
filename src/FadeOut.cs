/*
 * Fades a tinted full-screen texture to opaque once the touchMenu on the same object sets goFade,
 * then loads a scene picked by its dokme value. For dokme 2 the fade uses FadeSpeedStart and also
 * waits for the global audio volume to be 0. Any dokme other than 1 or 2 loads "04.Extra".
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOut : MonoBehaviour
{
	public Texture FadeTexture;
	public float FadeSpeed;
	public float FadeSpeedStart;
	public float Red;
	public float Green;
	public float Blue;
	public bool faded;
	// The scene Start leads to; Resume goes to the saved "GameLevel" and the third button to the extras.
	public string LevelToGo;
	private float FadeOpacity;

	public FadeOut()
	{
		// Opacity starts just below 0, so at FadeSpeed 1 it takes about 1.1 s to pass 1 and set
		// faded.
		FadeOpacity = -0.1f;
	}

	public virtual void LateUpdate()
	{
		if (((touchMenu)GetComponent(typeof(touchMenu))).goFade)
		{
			if (((touchMenu)GetComponent(typeof(touchMenu))).dokme != 2)
			{
				// Opacity stops rising at 1.2. Once faded is true it stays true, so the load call
				// below runs on every later frame while goFade holds.
				if (FadeOpacity < 1.2f)
				{
					FadeOpacity += FadeSpeed * Time.deltaTime;
				}
				if (FadeOpacity > 1)
				{
					faded = true;
				}
			}
			if (((touchMenu)GetComponent(typeof(touchMenu))).dokme == 2)
			{
				if (FadeOpacity < 1.2f)
				{
					FadeOpacity += FadeSpeedStart * Time.deltaTime;
				}
				// The volume test is exact. FadeOutAudioMenu reaches exactly 0 because Mathf.Lerp
				// clamps its factor at the end of the fade.
				if (FadeOpacity > 1 && AudioListener.volume == 0)
				{
					faded = true;
				}
			}
			if (faded)
			{
				float dokme = ((touchMenu)GetComponent(typeof(touchMenu))).dokme;
				Application.LoadLevel(dokme == 1 ? PlayerPrefs.GetString("GameLevel") : dokme == 2 ? LevelToGo : "04.Extra");
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.depth = -700;
		GUI.color = new Color(Red, Green, Blue, FadeOpacity);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);
	}

	public virtual void Main()
	{
	}
}
