using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
public class @opacity : MonoBehaviour
{
	public @opacity()
	{
		OpacityLimit = ((float)1);
		once = true;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(wait);
		while((once))
		{
			if(!(((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a>=OpacityLimit)&&(increase))
			{
				float a = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a + (speed*Time.deltaTime);
				Color b = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				b.a = a;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = b;
			}
			if((!increase))
			{
				float c = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a - (speed*Time.deltaTime);
				Color d = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				d.a = c;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = d;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	 public float wait;

	 public Boolean increase;

	 public float speed;

	 public float OpacityLimit;

	 private Boolean once;
}
