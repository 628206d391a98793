using System;
using UnityEngine;

[Serializable]
public class GetColorFrom2 : MonoBehaviour
{
	public GameObject ObjectToGetColor;
	public bool GetSortingLayer;
	public bool GetLayerOrder;
	public string Except;
	public string Except2;
	public string Except3;
	public string Except4;

	public GetColorFrom2()
	{
	}

	public virtual void Start()
	{
		bool Valuie = true;
		UnityEngine.SpriteRenderer[] graphics = null;
		graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		UnityEngine.SpriteRenderer[] tempArray3 = graphics;
		int j = ((Array) tempArray3).Length;
		while (i < j)
		{
			if (tempArray3[i].gameObject.name != Except && tempArray3[i].gameObject.name != Except2 && tempArray3[i].gameObject.name != Except3 && tempArray3[i].gameObject.name != Except4)
			{
				tempArray3[i].color = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).color;
				if (GetSortingLayer == Valuie)
				{
					tempArray3[i].sortingLayerName = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).sortingLayerName;
				}
				if (GetLayerOrder == Valuie)
				{
					tempArray3[i].sortingOrder = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).sortingOrder;
				}
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
