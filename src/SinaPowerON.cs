/*
 * Runs a scripted sequence driven by the player's horizontal position: the player must cross this
 * object to the right, come back left, then cross right again. On the third crossing it hides the
 * inventory and pause menu and locks walking. It plays pose 21 and the sound, and zooms the camera
 * in. After 10 seconds it reveals the key, and 2 seconds later it frees the player. The last loop
 * raises the camera height before restoring the inventory and pause menu.
 */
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
		while (once) {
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
		while (once) {
			if (Player.transform.position.x > this.transform.position.x) {
				((Inventory)Camera.main.GetComponent(typeof(Inventory))).Showing = false;
				((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
				((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 21);
				((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).Height = 0.45f;
				((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).MaxZoom = 0.45f;
				((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).dampTime = 9f;
				((AudioSource)this.GetComponent(typeof(AudioSource))).enabled = true;

				yield return new WaitForSeconds(10);

				((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).MaxZoom = 2.5f;
				MagikKey.SetActive(true);

				yield return new WaitForSeconds(2);

				((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).dampTime = 3f;
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 0);
				once = false;
			}

			yield return new WaitForSeconds(0.01f);

		}
			
		while (once == false) {
			step1 = true;
			
			// Height grows by 0.001 per 0.01-second tick, so going from 0.45 back to 0.90 takes
			// about 450 ticks, at least 4.5 seconds.
			if (((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).Height < 0.90f) {
				((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).Height = ((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).Height + 0.001f;
			} else {
				step2 = true;
			}

			// step1 is set on every pass, so this waits only on step2, which latches once Height
			// reaches 0.90.
			if (step1 && step2) {
				((Inventory)Camera.main.GetComponent(typeof(Inventory))).Showing = true;
				((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = true;
				once = true;
			}

			yield return new WaitForSeconds(0.01f);

		}
			


	}
}
