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
		bool z = true;
		
		while (once == z || once2 == z) {
			if (Fonos.transform.position.x > this.transform.position.x - 2) {
				((Animator)(object)Fonos.GetComponent(typeof(Animator))).SetInteger("Position", 0);
				((CutSceneObject)(object)Fonos.GetComponent(typeof(CutSceneObject))).enabled = false;
				this.once2 = false;
			}
			
			if (Player.transform.position.x > this.transform.position.x ) {
				((PointGo2)(object)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				((PointGo2)(object)Player.GetComponent(typeof(PointGo2))).cutanim = -1;
				if (once2 == false) {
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
				((Animator)(object)Fonos.GetComponent(typeof(Animator))).enabled = false;
				((Dialogue)(object)Fonos.GetComponent(typeof(Dialogue))).enabled = true;
				once = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
		
		while (once == z) {
			if (((Dialogue)(object)Fonos.GetComponent(typeof(Dialogue))).Finished == z) {
				((PointGo2)(object)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				once = false;
			}
			yield return new WaitForSeconds(0.1f);
		}


	}
}
