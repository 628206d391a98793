/*
 * On Start, room() gives every child SpriteRenderer the colour of the object found by tag "floor",
 * but only while that object's Renderer is visible to some camera.
 */
using System;
using UnityEngine;

[Serializable]
public class GetColorPlayer : MonoBehaviour
{
	public string Layer;

	public GetColorPlayer()
	{
	}

	public virtual void Start()
	{
		room();
	}

	public virtual void room()
	{
		UnityEngine.SpriteRenderer[] graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		int count = graphics.Length;
		while (i < count)
		{
			UnityEngine.SpriteRenderer spriteRenderer = graphics[i];
			// FindWithTag runs up to three times per child. If there is no floor, or it is
			// off-screen, the colours are left unchanged; when several floors exist, the one
			// returned is not chosen by position.
			if (GameObject.FindWithTag("floor") && GameObject.FindWithTag("floor").GetComponent<Renderer>().isVisible)
			{
				spriteRenderer.color = ((SpriteRenderer)GameObject.FindWithTag("floor").GetComponent(typeof(SpriteRenderer))).color;
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
