/*
 * Stages a gate opening in three loops. While Fonos walks up and the player passes this object,
 * the player is frozen, and the gate animation crossfades in once Fonos is within 2 units of the
 * gate. When that animation stops, Fonos's animator is replaced by its dialogue. The player can
 * walk again once that dialogue finishes.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class WaitForGate : MonoBehaviour
{
	public GameObject Player;
	public GameObject Fonos;
	public GameObject MainCamera;
	public GameObject Animer;
	private bool once;
	private bool once2;
	private bool once3;


	public WaitForGate ()
	{
		this.once = true;
		this.once2 = true;
		this.once3 = true;
	}

	public virtual IEnumerator Start ()
	{
		// Stays in this loop until both flags clear: once2 clears when Fonos reaches the gate, and
		// once clears when the player has also passed.
		while (once || once2) {
			if (Fonos.transform.position.x > this.transform.position.x - 2) {
				((Animator)Fonos.GetComponent(typeof(Animator))).SetInteger("Position", 0);
				((CutSceneObject)Fonos.GetComponent(typeof(CutSceneObject))).enabled = false;
				this.once2 = false;
			}
			
			if (Player.transform.position.x > this.transform.position.x ) {
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = -1;
				if (once2 == false) {
					// This runs again on every 0.1-second pass while waiting, so CrossFade is
					// called again each time.
					Animer.GetComponent<Animation>().CrossFade("OpeningGate", 2);
				}
				if (Player.transform.position.x > this.transform.position.x ) {
					if (Fonos.transform.position.x > this.transform.position.x - 2) {
						yield return new WaitForSeconds(1);
						this.once = false;
					}
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
		
		while (once == false) {
			if (Animer.GetComponent<Animation>().isPlaying == false) {
				((Animator)Fonos.GetComponent(typeof(Animator))).enabled = false;
				((Dialogue)Fonos.GetComponent(typeof(Dialogue))).enabled = true;
				once = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
		
		while (once) {
			if (((Dialogue)Fonos.GetComponent(typeof(Dialogue))).Finished) {
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				once = false;
			}
			yield return new WaitForSeconds(0.1f);
		}


	}
}
