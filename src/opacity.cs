/*
 * After waiting wait seconds, changes the sprite's alpha every 0.01 seconds by speed times the
 * last frame's duration. It raises the alpha toward OpacityLimit when increase is set and lowers
 * it otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
public class @opacity : MonoBehaviour
{
	public @opacity()
	{
		OpacityLimit = 1f;
		once = true;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(wait);
		// once is never cleared, so the loop runs for as long as the object exists.
		while((once))
		{
			// The limit is checked before adding, so alpha can overshoot by one step. With speed 2
			// and a 0.016 second frame, 0.98 becomes 1.012.
			if(!(((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a>=OpacityLimit)&&(increase))
			{
				float alpha = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a + (speed*Time.deltaTime);
				Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				color.a = alpha;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
			}
			// The lowering branch checks no limit.
			if((!increase))
			{
				float alpha = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color.a - (speed*Time.deltaTime);
				Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
				color.a = alpha;
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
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
