/*
 * Logs a fixed message to the console whenever the object is clicked.
 */
using UnityEngine;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class ifTouchDoSomething : MonoBehaviour
{
	public ifTouchDoSomething ()
	{
	
	}
	
	public virtual void Start ()
	{
		
	}

	public virtual void OnMouseDown ()
	{
		Debug.Log ("test");
	}
}
