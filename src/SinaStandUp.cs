/*
 * Polls every 0.01 seconds until the cinema object's dialogue reports finished. It then holds the
 * player in pose 7 with walking disabled for 5 seconds, returns to pose 0, restores walking and
 * stops.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class SinaStandUp : MonoBehaviour
{
	public GameObject Player;
	public GameObject CinemaObj;
	private bool once;

	public SinaStandUp ()
	{
		once = true;
	}

	public virtual IEnumerator Start ()
	{
		while (once) {
			if (((Dialogue)CinemaObj.GetComponent(typeof(Dialogue))).Finished) {
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 7);

				yield return new WaitForSeconds(5);

				((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 0);
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				once = false;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}
}
