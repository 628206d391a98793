/*
 * Hides this sprite in play mode and in builds, so it stays visible only while editing.
 */
using UnityEngine;

public class EditorOnly : MonoBehaviour
{
	public virtual void Awake()
	{
		if (!Application.isEditor || Application.isPlaying)
		{
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
