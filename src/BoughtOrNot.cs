/*
 * Exposes one public Bought flag on a GameObject, set in the Inspector.
 */
using UnityEngine;

public class BoughtOrNot : MonoBehaviour {
	public bool Bought;
}
