using System;
using UnityEngine;

[Serializable]
public class GetColorRoom : MonoBehaviour
{
	private bool once;
	private float rr;
	private float gg;
	private float bb;
	private float aa;

	public GetColorRoom()
	{
	}

	public virtual void Start()
	{
		room();
	}

	public virtual void room()
	{
		if (GetClosestObject("floor"))
		{
			rr = ((SpriteRenderer)GetClosestObject("floor").GetComponent(typeof(SpriteRenderer))).color.r;
			gg = ((SpriteRenderer)GetClosestObject("floor").GetComponent(typeof(SpriteRenderer))).color.g;
			bb = ((SpriteRenderer)GetClosestObject("floor").GetComponent(typeof(SpriteRenderer))).color.b;
		}
		UnityEngine.SpriteRenderer[] graphics = null;
		graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		UnityEngine.SpriteRenderer[] tempArray5 = graphics;
		int j = ((Array) tempArray5).Length;
		while (i < j)
		{
			UnityEngine.SpriteRenderer spriteRenderer = tempArray5[i];
			if (spriteRenderer.gameObject.name != "Eye" && spriteRenderer.gameObject.name != "Eyes" && spriteRenderer.gameObject.name != "ex")
			{
				Color color = spriteRenderer.color;
				color.r = rr;
				spriteRenderer.color = color;
				color = spriteRenderer.color;
				color.g = gg;
				spriteRenderer.color = color;
				color = spriteRenderer.color;
				color.b = bb;
				spriteRenderer.color = color;
			}
			i++;
		}
	}

	public virtual GameObject GetClosestObject(string tag)
	{
		UnityEngine.GameObject[] gos = default(GameObject[]);
		if (GameObject.FindGameObjectsWithTag("floor") != null)
		{
			gos = GameObject.FindGameObjectsWithTag("floor");
		}
		UnityEngine.GameObject closest = null;
		int i = 0;
		UnityEngine.GameObject[] tempArray6 = gos;
		int j = ((Array) tempArray6).Length;
		while (i < j)
		{
			if (!closest)
			{
				closest = tempArray6[i];
			}
			if (Vector2.Distance(transform.position, tempArray6[i].transform.position) <= Vector2.Distance(transform.position, closest.transform.position))
			{
				closest = tempArray6[i];
			}
			i++;
		}
		return closest;
	}

	public virtual void Main()
	{
	}
}
