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
		TimeToShow = ((float)3);
		xx = ((float)48);
		yy = ((float)384);
	}

	public virtual System.Collections.IEnumerator Show()
	{
		Boolean a = true;
		guiAlpha = 0;
		while((!once))
		{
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
		while((once == a))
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
		float a = guiAlpha;
		Color b = GUI.color;
		b.a = a;
		GUI.color = b;
		GUIUtility.ScaleAroundPivot(new Vector2(((float)Screen.width/800.0f), ((float)Screen.height/480.0f)), Vector2.zero);
		GUI.Button(new Rect(xx, yy, ((float)0), ((float)0)), Text + ItemNumber, TextStyle);
	}

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		if((!once2))
		{
			once2 = true;
			PlayerPrefs.SetInt("item" + ItemNumber, ItemNumber);
			PlayerPrefs.Save();
			Debug.Log(PlayerPrefs.GetInt("item" + ItemNumber));
			StartCoroutine(Show());
			yield return new WaitForSeconds(1.5f);
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(((float)1));
			if (flare!=null)
			{
				flare.SetActive(false);
			}
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled = false;
			yield return new WaitForSeconds(((float)2));
			Destroy(gameObject);
		}
	}
}
