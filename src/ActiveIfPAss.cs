/*
 * Polls every 0.1 seconds until the player is above this object and past it on the chosen side. It
 * then stops the player walking, activates the target object, optionally enables a named component
 * on it, and ends the loop.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class ActiveIfPAss : MonoBehaviour
{
	public bool ComeFromLeft;
	public GameObject Player;
	public GameObject ObjToActive;
	public string ComponentToActive;
	private bool once;

	public ActiveIfPAss ()
	{
	}

	public virtual IEnumerator Start ()
	{
		while (once == false) {
			if (ComeFromLeft) {
				// When ComeFromLeft is set, the player must end up to the right of this object;
				// otherwise to the left. In both cases the player must also be higher on y.
				if (Player.transform.position.x > this.transform.position.x && Player.transform.position.y > this.transform.position.y) {
					if ((PointGo2)Player.GetComponent(typeof(PointGo2)) != null) {
						((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
					}
					if (ObjToActive != null) {
						ObjToActive.SetActive(true);
					}
					// An empty name skips this step; otherwise the named Behaviour on ObjToActive
					// is switched on.
					if (ComponentToActive != string.Empty) {
						if (ObjToActive != null) {
								(ObjToActive.GetComponent(ComponentToActive) as Behaviour).enabled = true;
						}
					}
					once = true;
				}
			} else if (Player.transform.position.x < this.transform.position.x && Player.transform.position.y > this.transform.position.y) {
				if ((PointGo2)Player.GetComponent(typeof(PointGo2)) != null) {
					((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				}
				if (ObjToActive != null) {
					ObjToActive.SetActive(true);
				}
				if (ComponentToActive != string.Empty) {
					if (ObjToActive != null) {
						(ObjToActive.GetComponent(ComponentToActive) as Behaviour).enabled = true;
					}
				}
				once = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
