using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class SinaPowerON : MonoBehaviour
{
	public GameObject Player;
	public GameObject MagikKey;
	private bool once;
	private bool step1;
	private bool step2;

	public SinaPowerON ()
	{
		once = true;
	}

	public virtual IEnumerator Start ()
	{
		bool z = true;
		
		while (once == z) {
			if (Player.transform.position.x > this.transform.position.x) {
				once = false;
			}

			yield return new WaitForSeconds(0.01f);
		}
		while (once == false) {
			if (Player.transform.position.x < this.transform.position.x) {
				once = true;
			}

			yield return new WaitForSeconds(0.01f);
		}
		while (once == z) {
			if (Player.transform.position.x > this.transform.position.x) {
				((Inventory)(object)Camera.main.GetComponent(typeof(Inventory))).Showing = false;
				((TouchPauseMenu)(object)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
				((PointGo2)(object)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				((Animator)(object)Player.GetComponent(typeof(Animator))).SetInteger("Position", 21);
				((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).Height = 0.45f;
				((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).MaxZoom = 0.45f;
				((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).dampTime = 9f;
				((AudioSource)(object)this.GetComponent(typeof(AudioSource))).enabled = true;

				yield return new WaitForSeconds(10);

				((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).MaxZoom = 2.5f;
				MagikKey.SetActive(true);

				yield return new WaitForSeconds(2);

				((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).dampTime = 3f;
				((PointGo2)(object)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				((Animator)(object)Player.GetComponent(typeof(Animator))).SetInteger("Position", 0);
				once = false;
			}

			yield return new WaitForSeconds(0.01f);

		}
			
		while (once == false) {
			step1 = true;
			
			if (((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).Height < 0.90f) {
				((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).Height = ((CameraFollow)(object)Camera.main.GetComponent(typeof(CameraFollow))).Height + 0.001f;
			} else {
				step2 = true;
			}

			if (step1 == z && step2 == z) {
				((Inventory)(object)Camera.main.GetComponent(typeof(Inventory))).Showing = true;
				((TouchPauseMenu)(object)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = true;
				once = true;
			}

			yield return new WaitForSeconds(0.01f);

		}
			


	}
}
