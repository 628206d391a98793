/*
 * Starts a scripted sequence when this object is clicked and every condition holds, then walks the
 * player right. OnMouseDown rechecks the conditions every 0.1 seconds. Once they pass, it swaps
 * the main camera for Cam2, places and turns the player, and starts Timing. Timing sets once,
 * which ends the polling loop.
 */
using UnityEngine;
using System.Collections;

public class IfTouchCouch : MonoBehaviour {
	public GameObject Cam2;
	public GameObject Player;
	public GameObject LCD;
	public bool once;
	public GameObject MainCamera;
	
	
	public virtual IEnumerator OnMouseDown() {
		while (!once) {
			// All checks must pass: the player is within 0.5 units horizontally and has negative x
			// scale, GlassJuice is the selected item, LampKey.wait is set and PointGo2.hit is set;
			// otherwise the loop retries.
			if (System.Math.Abs(Player.transform.position.x - transform.position.x) >= 0.5f) {
			} else if (Player.transform.localScale.x >= 0) {
			} else if (((Inventory)MainCamera.GetComponent(typeof(Inventory))).NeedName != "GlassJuice") {
			} else if (!((Inventory)MainCamera.GetComponent(typeof(Inventory))).selected) {
			} else if (!((LampKey)LCD.GetComponent(typeof(LampKey))).wait) {
			} else if (!PointGo2.hit) {
			}
			else {
				((Inventory)MainCamera.GetComponent(typeof(Inventory))).removing = true;
				((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false;
				((Type)MainCamera.GetComponent(typeof(Type))).ShowText = false;
				((Camera)MainCamera.GetComponent(typeof(Camera))).enabled = false;
				Cam2.SetActive(true);
				Player.transform.position = new Vector3(Player.transform.position.x, -1.073268f, Player.transform.position.z);
				Player.transform.localScale = new Vector3(0.09530669f, Player.transform.localScale.y, Player.transform.localScale.z);
				((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 2;
				StartCoroutine(Timing());
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	public virtual IEnumerator Timing() {
		once = true;
		while (once) {
			// Each tick moves the player 0.01 units until x reaches 8.662622, pausing while the x
			// scale is not positive; once stays true, so the loop keeps running.
			if (Player.transform.localScale.x <= 0) {
			} else if (!(Player.transform.position.x >= 8.662622f)) {
				Player.transform.position = new Vector3(Player.transform.position.x + 0.01f, Player.transform.position.y, Player.transform.position.z);
			}
			yield return new WaitForSeconds(0.01f);
		}
	}
    public virtual void Main() {
    }
}
