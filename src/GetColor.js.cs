/*
 * On Start, gives every child SpriteRenderer not named Except the colour of the "ColorController"
 * object's sprite. It also sets each child's sorting layer, either from that object or from the
 * Layer enum's name.
 */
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
		// GetComponentsInChildren includes this object's own renderer and skips inactive children.
		UnityEngine.SpriteRenderer[] graphics = GetComponentsInChildren<UnityEngine.SpriteRenderer>();
		int i = 0;
		int count = graphics.Length;
		while (i < count)
		{
			if (graphics[i].gameObject && graphics[i].gameObject.name != Except)
			{
				// GameObject.Find runs again for each sprite; if no "ColorController" object
				// exists, the GetComponent call throws.
				graphics[i].color = ((SpriteRenderer)GameObject.Find("ColorController").GetComponent(typeof(SpriteRenderer))).color;
			}
			// The layer is set regardless of the Except test, so an excluded sprite still has its
			// layer changed.
			if (Layer == Layers.GetIt && graphics[i].sortingOrder != -20 && graphics[i].sortingOrder != 20)
			{
				graphics[i].sortingLayerName = ((SpriteRenderer)GameObject.Find("ColorController").GetComponent(typeof(SpriteRenderer))).sortingLayerName;
			}
			// Sprites at order -20 or 20 keep their own layer; "GetIt" names no layer.
			else if (Layer != Layers.GetIt)
			{
				// The enum value's name must match a sorting layer defined in the project.
				graphics[i].sortingLayerName = Layer.ToString();
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
