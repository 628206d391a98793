using System;
using UnityEngine;

[Serializable]
public class GetColorFrom : MonoBehaviour
{
	public GameObject ObjectToGetColor;
	public bool GetLayerOrder;
	public string Except;
	public string Except2;
	public string Except3;
	public string Except4;

	public GetColorFrom()
	{
	}

	public virtual void Start()
	{
		bool Valuie = true;
		UnityEngine.SpriteRenderer[] graphics = null;
		graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		UnityEngine.SpriteRenderer[] tempArray2 = graphics;
		int j = ((Array) tempArray2).Length;
		while (i < j)
		{
			if (tempArray2[i].gameObject.name != Except && tempArray2[i].gameObject.name != Except2 && tempArray2[i].gameObject.name != Except3 && tempArray2[i].gameObject.name != Except4)
			{
				tempArray2[i].color = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).color;
				if (GetLayerOrder == Valuie)
				{
					tempArray2[i].sortingLayerName = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).sortingLayerName;
					tempArray2[i].sortingOrder = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).sortingOrder;
				}
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
