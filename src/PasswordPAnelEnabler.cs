/*
 * Opens a keypad panel when this object is clicked and the player has reached it, and turns on a
 * reward object once the keypad reports success. OnMouseDown checks every 0.05 s until the player
 * is within 0.5 units in x and PointGo2 reports MidAnimation. It then stops walking, hides the
 * HUD, turns off the camera and shows PassPanelObj. Password.Back reverses these steps.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PasswordPAnelEnabler : MonoBehaviour
{
	public GameObject PassPanelObj;

	public GameObject PassScreen;

	public GameObject Player;

	public GameObject MainCam;

	public GameObject ObjToActive;

	private bool once;

	private bool once2;

	private bool PanelEnabled;

	public PasswordPAnelEnabler()
	{
		// PanelEnabled starts true, so clicks open the panel until Update sees success.
		this.PanelEnabled = true;
	}

	// Once the checker the screen shows has the right code, ObjToActive comes on and the PC no longer opens the keypad.
	public virtual void Update()
	{
		ScreenPanel screen = this.PassScreen.GetComponent(typeof(ScreenPanel)) as ScreenPanel;
		Password checker = screen.PassChecker.GetComponent(typeof(Password)) as Password;
		// once2 is a latch, so SetActive and the flag change run only on the first frame success
		// is seen.
		if (checker.PassIsOk && !this.once2)
		{
			this.ObjToActive.SetActive(true);
			this.PanelEnabled = false;
			this.once2 = true;
		}
	}

	public virtual IEnumerator OnMouseDown()
	{
		if (this.PanelEnabled)
		{
			this.once = false;
			// The loop ends only when the panel opens; until then it keeps checking every 0.05 s.
			while (!this.once)
			{
				if (!(Mathf.Abs(this.Player.transform.position.x - this.transform.position.x) >= 0.5f))
				{
					PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
					if (walker.MidAnimation)
					{
						PointGo2 mover = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
						mover.DisableWalking = true;
						Type textDisplay = this.MainCam.GetComponent(typeof(Type)) as Type;
						textDisplay.ShowText = false;
						Inventory inventory = this.MainCam.GetComponent(typeof(Inventory)) as Inventory;
						inventory.Showing = false;
						TouchPauseMenu pauseMenu = this.MainCam.GetComponent(typeof(TouchPauseMenu)) as TouchPauseMenu;
						pauseMenu.enabled = false;
						Camera camera = this.MainCam.GetComponent(typeof(Camera)) as Camera;
						camera.enabled = false;
						this.PassPanelObj.SetActive(true);
						this.once = true;
					}
				}
				yield return new WaitForSeconds(0.05f);
			}
		}
	}
}
