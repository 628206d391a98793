/*
 * When the object starts, the TextMesh text is passed once through PersianFix.Persian.Fix with 999
 * as the second argument. Text assigned later is not processed.
 */
using System;
using UnityEngine;

[Serializable]
public class Persian3dText : MonoBehaviour
{
	public Persian3dText()
	{
	}

	public virtual void Start()
	{
		TextMesh textMesh = this.GetComponent(typeof(TextMesh)) as TextMesh;
		textMesh.text = PersianFix.Persian.Fix(textMesh.text, 999);
	}
}
