/*
 * Turns the sprite to face the same way as the main camera.
 */
using UnityEngine;

[System.Serializable]
public class bilboardSprite : MonoBehaviour {
	
	/// <summary>
	/// LateUpdate runs after the camera has moved this frame.
	/// </summary>
	public void LateUpdate (){
		transform.forward = Camera.main.transform.forward;
	}
}
