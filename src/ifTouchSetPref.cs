/*
 * Clicking stores the item number in PlayerPrefs, fades a text label in and out, plays a sound,
 * hides the sprite and flare, and finally destroys the object. Show drives guiAlpha, and OnGUI
 * reads it every frame to draw the label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
public class @ifTouchSetPref : MonoBehaviour
{
	public GameObject flare;

	public float TimeToShow;

	public float xx;

	public float yy;

	public String Text;

	public int ItemNumber;

	public GUIStyle TextStyle;

	private int PrefValue;

	private float guiAlpha;

	private Boolean once;

	private Boolean once2;

	public @ifTouchSetPref()
	{
		TimeToShow = 3f;
		xx = 48f;
		yy = 384f;
	}

	public virtual System.Collections.IEnumerator Show()
	{
		guiAlpha = 0;
		while((!once))
		{
			// Alpha rises by 0.03 per step, so it takes about 34 steps to reach 1 and be clamped.
			// The fade-out mirrors this.
			if(!(guiAlpha>=1))
			{
				guiAlpha += 0.03f;
			}
			else
			{
				guiAlpha = 1;
				once = true;
			}
			yield return new WaitForSeconds(0.01f);
		}
		yield return new WaitForSeconds(TimeToShow);
		while((once))
		{
			if(!(guiAlpha<=0))
			{
				guiAlpha -= 0.03f;
			}
			else
			{
				guiAlpha = 0;
				once = false;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	public virtual void OnGUI()
	{
		GUI.depth = -1100;
		Color color = GUI.color;
		color.a = guiAlpha;
		GUI.color = color;
		// The label is laid out for an 800 by 480 screen and scaled to the real one. On a 1600 by
		// 960 screen the factor is 2, so xx 48 is drawn at 96.
		GUIUtility.ScaleAroundPivot(new Vector2((Screen.width/800.0f), (Screen.height/480.0f)), Vector2.zero);
		GUI.Button(new Rect(xx, yy, 0f, 0f), Text + ItemNumber, TextStyle);
	}

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		// once2 lets only the first click count.
		if((!once2))
		{
			once2 = true;
			// With ItemNumber 3, this writes the key item3 with the value 3.
			PlayerPrefs.SetInt("item" + ItemNumber, ItemNumber);
			PlayerPrefs.Save();
			Debug.Log(PlayerPrefs.GetInt("item" + ItemNumber));
			StartCoroutine(Show());
			yield return new WaitForSeconds(1.5f);
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			if (flare!=null)
			{
				flare.SetActive(false);
			}
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled = false;
			yield return new WaitForSeconds(2f);
			// Destroying the object also ends Show if it is still running.
			Destroy(gameObject);
		}
	}
}
