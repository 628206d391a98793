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
		UnityEngine.SpriteRenderer[] graphics = null;
		graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		UnityEngine.SpriteRenderer[] tempArray4 = graphics;
		int j = ((Array) tempArray4).Length;
		while (i < j)
		{
			UnityEngine.SpriteRenderer spriteRenderer = tempArray4[i];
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
