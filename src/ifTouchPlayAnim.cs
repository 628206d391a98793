/*
 * Clicking a target drives a shooting sequence. The object named "Target0" plays the button
 * animation. On first use it sets pose 4, marks the obelisk pick as finished and plays its own
 * Target01 animation in reverse; with SecondTime set, it sets pose 444 and vanishes the targets.
 * Any other target sets pose 6 on both the object and Fonos and plays the camera-shot animation.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class ifTouchPlayAnim : MonoBehaviour
{
	public GameObject ObjectAnim;
	public string AnimationName;
	public GameObject OtherTarget;
	public GameObject OtherTarget2;
	public GameObject Fonos;
	public GameObject MainAnimer;
	public bool SecondTime;
	private bool Finsih;
	private bool once;
	private bool once2;
	private bool once3;
	public GameObject btn;

	public ifTouchPlayAnim ()
	{

	}

	public virtual IEnumerator OnMouseDown ()
	{
		if (this.gameObject.name == "Target0") {

			if (SecondTime == false && once3 == false) {
				((Animation)btn.GetComponent(typeof(Animation))).Play("Selectedd");
				((Animator)ObjectAnim.GetComponent(typeof(Animator))).SetInteger("Position", 4);
				yield return new WaitForSeconds(0.4f);
				((ObeliskUse1)MainAnimer.GetComponent(typeof(ObeliskUse1))).PickFinished = true;
				// Starting at normalized time 1 with a speed of -1.5 plays Target01 backwards at
				// one and a half times normal speed.
				this.GetComponent<Animation>()["Target01"].normalizedTime = 1.0F;
				this.GetComponent<Animation>()["Target01"].speed = -1.5f;
				this.GetComponent<Animation>().Play("Target01");
				once3 = true;
			}

			if (SecondTime && once2 == false) {
				((Animation)btn.GetComponent(typeof(Animation))).Play("Selectedd");
				((Animator)ObjectAnim.GetComponent(typeof(Animator))).SetInteger("Position", 444);
				MainAnimer.GetComponent<Animation>().Play("VanishTargets");
				Finsih = true;
				once2 = true;
			}
		} else {
			((Animation)btn.GetComponent(typeof(Animation))).Play("Selectedd");
			((Animator)ObjectAnim.GetComponent(typeof(Animator))).SetInteger("Position", 6);

			((Animator)Fonos.GetComponent(typeof(Animator))).SetInteger("Position", 6);

			MainAnimer.GetComponent<Animation>().Play("NofosShootCamera");
		}
		
	}
	
	public virtual void Update ()
	{
		// Finsih is set only by the SecondTime click on Target0.
		if (Finsih) {
			// A normalizedTime above 1 means the current state has played through at least once;
			// the putdown tag and once make the Fonos and dialogue start happen a single time.
			if (((Animator)ObjectAnim.GetComponent(typeof(Animator))).GetCurrentAnimatorStateInfo(0).normalizedTime > 1f) {
				if (((Animator)ObjectAnim.GetComponent(typeof(Animator))).GetCurrentAnimatorStateInfo(0).IsTag("putdown") && once == false)
					{
					((Animator)Fonos.GetComponent(typeof(Animator))).speed = 1;
					((Animator)Fonos.GetComponent(typeof(Animator))).SetInteger("Position", 5);
					((Dialogue)MainAnimer.GetComponent(typeof(Dialogue))).enabled = true;
					once = true;
				}
			}
		}


	}
}
