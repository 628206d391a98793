/*
 * Tints the child sprites with the RGB of the nearest object tagged "floor" and keeps each
 * sprite's own alpha. Start calls room(), which asks GetClosestObject for that floor and reads its
 * colour into red, green and blue. room() then writes those channels to every child except objects
 * named "Eye", "Eyes" or "ex".
 */
using System;
using UnityEngine;

[Serializable]
public class GetColorRoom : MonoBehaviour
{
	private bool once;
	private float red;
	private float green;
	private float blue;
	private float alpha;

	public GetColorRoom()
	{
	}

	public virtual void Start()
	{
		room();
	}

	public virtual void room()
	{
		// If no floor is found, the fields keep their earlier values, which are 0 on the first
		// call, so the sprites turn black.
		if (GetClosestObject("floor"))
		{
			// Each channel calls GetClosestObject again, and every call scans all floors.
			red = ((SpriteRenderer)GetClosestObject("floor").GetComponent(typeof(SpriteRenderer))).color.r;
			green = ((SpriteRenderer)GetClosestObject("floor").GetComponent(typeof(SpriteRenderer))).color.g;
			blue = ((SpriteRenderer)GetClosestObject("floor").GetComponent(typeof(SpriteRenderer))).color.b;
		}
		// This includes this object's own renderer and skips inactive children.
		UnityEngine.SpriteRenderer[] graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		int count = graphics.Length;
		while (i < count)
		{
			UnityEngine.SpriteRenderer spriteRenderer = graphics[i];
			if (spriteRenderer.gameObject.name != "Eye" && spriteRenderer.gameObject.name != "Eyes" && spriteRenderer.gameObject.name != "ex")
			{
				// SpriteRenderer.color returns a struct copy, so each channel is set on a local
				// Color and written back.
				Color color = spriteRenderer.color;
				color.r = red;
				spriteRenderer.color = color;
				color = spriteRenderer.color;
				color.g = green;
				spriteRenderer.color = color;
				color = spriteRenderer.color;
				color.b = blue;
				spriteRenderer.color = color;
			}
			i++;
		}
	}

	public virtual GameObject GetClosestObject(string tag)
	{
		UnityEngine.GameObject[] gos = default(GameObject[]);
		// FindGameObjectsWithTag returns an empty array when nothing has the tag, and then closest
		// stays null.
		if (GameObject.FindGameObjectsWithTag("floor") != null)
		{
			gos = GameObject.FindGameObjectsWithTag("floor");
		}
		UnityEngine.GameObject closest = null;
		int i = 0;
		int count = gos.Length;
		while (i < count)
		{
			// The first floor seeds closest so the distance test has something to compare against.
			if (!closest)
			{
				closest = gos[i];
			}
			// Vector2.Distance ignores z. With <=, the last of several equally distant floors
			// wins.
			if (Vector2.Distance(transform.position, gos[i].transform.position) <= Vector2.Distance(transform.position, closest.transform.position))
			{
				closest = gos[i];
			}
			i++;
		}
		return closest;
	}

	public virtual void Main()
	{
	}
}
