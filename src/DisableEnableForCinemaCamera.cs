/*
 * Locks the player and hides the main camera's UI for as long as this component is enabled.
 * OnEnable blocks walking, hides the inventory, disables the pause menu and hides text. OnDisable
 * undoes each of these, so enabling or disabling the object acts as the switch.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DisableEnableForCinemaCamera : MonoBehaviour {

	public GameObject Player;
	 public GameObject MainCam;
	public DisableEnableForCinemaCamera() {
	}

	public virtual void OnEnable () {
		((PointGo2) Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
		((Inventory) MainCam.GetComponent(typeof(Inventory))).Showing = false;
		((TouchPauseMenu) MainCam.GetComponent(typeof(TouchPauseMenu))).enabled = false;
		((Type) MainCam.GetComponent(typeof(Type))).ShowText = false;
	}

	/// <summary>
	/// Restores fixed values (walking allowed, everything shown), not whatever state held before
	/// OnEnable.
	/// </summary>
	public virtual void OnDisable () {
		((PointGo2) Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
		((Inventory) MainCam.GetComponent(typeof(Inventory))).Showing = true;
		((TouchPauseMenu) MainCam.GetComponent(typeof(TouchPauseMenu))).enabled = true;
		((Type) MainCam.GetComponent(typeof(Type))).ShowText = true;
	}

	public virtual void Main () {
	}

}
