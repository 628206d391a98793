/*
 * At start, hides the main camera's Type text if a main camera exists.
 */
using UnityEngine;

public class TypeDisable : MonoBehaviour {
	public virtual void Start() {
		if (Camera.main) {
			((Type)Camera.main.GetComponent(typeof(Type))).ShowText = false;
		}
	}
    public virtual void Main() {
    }
}
