/*
 * On Start, copies the colour of ObjectToGetColor's sprite onto every child SpriteRenderer whose
 * object name matches none of the four Except strings. With GetLayerOrder set, it also copies the
 * sorting layer and order.
 */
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
		// GetComponentsInChildren includes this object's own renderer and skips inactive children,
		// so sprites activated later keep their colours.
		UnityEngine.SpriteRenderer[] graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		int count = graphics.Length;
		while (i < count)
		{
			// Names are compared exactly and case-sensitively, and an excluded sprite keeps both
			// its colour and its sorting.
			if (graphics[i].gameObject.name != Except && graphics[i].gameObject.name != Except2 && graphics[i].gameObject.name != Except3 && graphics[i].gameObject.name != Except4)
			{
				graphics[i].color = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).color;
				if (GetLayerOrder)
				{
					graphics[i].sortingLayerName = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).sortingLayerName;
					// Every copied child ends up with the same order value, so sortingOrder no
					// longer separates them from one another.
					graphics[i].sortingOrder = ((SpriteRenderer)ObjectToGetColor.GetComponent(typeof(SpriteRenderer))).sortingOrder;
				}
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
