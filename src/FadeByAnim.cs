/*
 * Draws a full-screen black overlay on every GUI pass, using the public alpha set from outside and
 * clamped to 0–1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FadeByAnim : MonoBehaviour {

	private int drawDepth;
	 public float alpha;
	public FadeByAnim() {
		drawDepth = -1000;
	}

	public virtual void OnGUI () {
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(0f, 0f, 0f, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Texture2D.whiteTexture);
	}

	public virtual void Main () {
	}

}
