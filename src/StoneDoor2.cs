/*
 * Turns off the dust emitter at start, then waits in a 0.01-second loop for as long as once stays
 * true.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class StoneDoor2 : MonoBehaviour
{
	// First STone Door scene
	
	public GameObject Player;
	public GameObject MainCamera;
	public GameObject Dust;
	private bool once;

	public StoneDoor2 ()
	{
		once = true;
	}

	public virtual IEnumerator Start ()
	{
		Dust.GetComponent<ParticleEmitter>().emit = false;
		
		while (once) {
			yield return new WaitForSeconds(0.01f);
		}
	}
}
