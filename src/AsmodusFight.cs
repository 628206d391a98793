/*
 * Holds a fight flag; Start ends at once, doing nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AsmodusFight : MonoBehaviour {

	public bool OkForFight = false;

	//Work for once
	private bool once = true;

	public IEnumerator Start () {
		yield break;
	}

	
	public void Main (){}
}
