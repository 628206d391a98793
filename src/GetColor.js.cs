using System;
using UnityEngine;

[Serializable]
public class GetColor : MonoBehaviour
{
	public Layers Layer;
	public string Except;

	public GetColor()
	{
	}

	public virtual void Start()
	{
		UnityEngine.SpriteRenderer[] graphics = null;
		graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		UnityEngine.SpriteRenderer[] tempArray1 = graphics;
		int j = ((Array) tempArray1).Length;
		while (i < j)
		{
			if (tempArray1[i].gameObject && tempArray1[i].gameObject.name != Except)
			{
				tempArray1[i].color = ((SpriteRenderer)GameObject.Find("ColorController").GetComponent(typeof(SpriteRenderer))).color;
			}
			if (Layer == Layers.GetIt && tempArray1[i].sortingOrder != -20 && tempArray1[i].sortingOrder != 20)
			{
				tempArray1[i].sortingLayerName = ((SpriteRenderer)GameObject.Find("ColorController").GetComponent(typeof(SpriteRenderer))).sortingLayerName;
			}
			// Sprites at order -20 or 20 keep their own layer; "GetIt" names no layer.
			else if (Layer != Layers.GetIt)
			{
				tempArray1[i].sortingLayerName = Layer.ToString();
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
