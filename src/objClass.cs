/*
 * Serializable holder for one GameObject reference, so it can be edited as a nested Inspector
 * field.
 */
using UnityEngine;

[System.Serializable]
public class objClass {
	public GameObject Obj2Disable;
}
