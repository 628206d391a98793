/*
 * Handles a torch button and the darkness objects on each GUI pass. If UseTorchAbility is on and
 * the main camera's pause menu is not paused, a button toggles TorchIsOn unless ButtonNotWorking
 * is set. IsItDark and TorchIsOn then pick the icon and which of Darkness, TorchLight and
 * TorchDark are active. Walking is blocked while it is dark and the torch is off. once2 makes that
 * lock and its release happen only when the state changes.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FlashLight : MonoBehaviour {

	 public bool UseTorchAbility;
	 public bool ButtonNotWorking;
	 public bool IsItDark;
	 public bool TorchIsOn ;
	private Texture TorchIcon;
	 public Texture UseTorchIcon;
	 public Texture NoTorchIcon;
	 public bool once;
	private bool once2;
	 public GameObject Darkness;
	 public GameObject TorchLight;
	 public GameObject TorchDark;
	public FlashLight() {
	}

	public virtual void OnGUI () {
		if (Camera.main && (!((TouchPauseMenu) Camera.main.GetComponent(typeof(TouchPauseMenu))).isPaused && UseTorchAbility)) {
			GUI.depth = -800;
			// Scaling from the origin maps the 800×480 reference layout to the screen. On a
			// 1600×960 screen the 64 px button at (12,410) is drawn at (24,820) and 128 px wide.
			GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
			if ((GUI.Button(new Rect(12, 410, 64, 64), TorchIcon, string.Empty) && (!ButtonNotWorking))) {
				AudioController.Play("torchkey", 1f, 0f, 0f);
				TorchIsOn = !TorchIsOn;
			}
		}
		if (IsItDark) {
			if (TorchIsOn) {
				if (once2) {
					((PointGo2) this.GetComponent(typeof(PointGo2))).DisableWalking = false;
					once2 = false;
				}
				TorchIcon = NoTorchIcon;
				Darkness.SetActive(true);
				TorchLight.SetActive(true);
				TorchDark.SetActive(false);
			}
			if (!TorchIsOn) {
				if (!once2) {
					((PointGo2) this.GetComponent(typeof(PointGo2))).DisableWalking = true;
					once2 = true;
				}
				TorchIcon = UseTorchIcon;
				Darkness.SetActive(true);
				TorchLight.SetActive(false);
				TorchDark.SetActive(true);
			}
		}
		if (!IsItDark) {
			// This releases any lock set here, so code that only clears IsItDark, such as
			// ElecBack, also lets the player walk again.
			if (once2) {
				((PointGo2) this.GetComponent(typeof(PointGo2))).DisableWalking = false;
				once2 = false;
			}
			if (TorchIsOn) {
				TorchIcon = NoTorchIcon;
				Darkness.SetActive(false);
				TorchLight.SetActive(true);
				TorchDark.SetActive(false);
			}
			if (!TorchIsOn) {
				TorchIcon = UseTorchIcon;
				Darkness.SetActive(false);
				TorchLight.SetActive(false);
				TorchDark.SetActive(false);
			}
		}
	}

	public virtual void Update () {
		if (!IsItDark) {
		}
	}

	public virtual void Main () {
	}

}
