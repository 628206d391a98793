/*
 * Holds references set in the editor, but a click ends its coroutine at once without doing
 * anything.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class ifTouchDoorTopLayer : MonoBehaviour
{
	public GameObject Player;
	public Camera CamToActive;
	public GameObject MainCamera;
	public string ObjNeedName;

	private bool once;
	private int i;
	private int j;


	public ifTouchDoorTopLayer ()
	{

	}
	
	public virtual IEnumerator OnMouseDown ()
	{
		yield break;
	}
}
