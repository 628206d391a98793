/*
 * Keypad buttons append their ButtonIs text to a shared entry kept in the PassHolder of the
 * Password on PassChecker. Enter compares that entry with the checker's PassIs, and Back closes
 * the panel and gives control back to the player. The checker's PassHolder also holds the keypad's
 * state: the words "CORRECT" and "INCORRECT" take the place of the typed characters. Every
 * button's PassChecker must point at an object that has a Password component.
 */
using System;
using UnityEngine;

[Serializable]
public class Password : MonoBehaviour
{
	private int RightButtons;

	public GameObject PassChecker;

	public string PassIs;

	public string PassHolder;

	public string ButtonIs;

	public GameObject Player;

	public GameObject MainCam;

	public bool PassIsOk;

	private bool once;

	public Password()
	{
		this.PassHolder = string.Empty;
	}

	public virtual void PressBtn()
	{
		// A failed attempt leaves "INCORRECT" in the entry. The next press clears it, so the new
		// character starts a fresh code instead of being added after the word.
		if (((Password) this.PassChecker.GetComponent(typeof(Password))).PassHolder == "INCORRECT")
		{
			((Password) this.PassChecker.GetComponent(typeof(Password))).PassHolder = string.Empty;
		}
		Password checker = this.PassChecker.GetComponent(typeof(Password)) as Password;
		if (checker.PassHolder != "CORRECT")
		{
			Password entry = this.PassChecker.GetComponent(typeof(Password)) as Password;
			// If every ButtonIs is one character, the entry stops at 9 characters and later
			// presses leave it unchanged.
			if (entry.PassHolder.Length < 9)
			{
				((Password) this.PassChecker.GetComponent(typeof(Password))).PassHolder = ((Password) this.PassChecker.GetComponent(typeof(Password))).PassHolder + this.ButtonIs;
				// These lines only set up this button's AudioSource; nothing in this method calls
				// Play.
				this.GetComponent<AudioSource>().pitch = 0.8f;
				this.GetComponent<AudioSource>().volume = 1f;
			}
		}
		Password full = this.PassChecker.GetComponent(typeof(Password)) as Password;
		// The press that fills the entry, and any press after it, switches the button sound to
		// pitch 1.5 at half volume.
		if (full.PassHolder.Length == 9)
		{
			this.GetComponent<AudioSource>().pitch = 1.5f;
			this.GetComponent<AudioSource>().volume = 0.5f;
		}
	}

	public virtual void Enter()
	{
		Password checker = this.PassChecker.GetComponent(typeof(Password)) as Password;
		// A match sets PassIsOk, which PasswordPAnelEnabler.Update polls through its ScreenPanel.
		if (checker.PassHolder == ((Password) this.PassChecker.GetComponent(typeof(Password))).PassIs)
		{
			Password current = this.PassChecker.GetComponent(typeof(Password)) as Password;
			// Because of this guard, pressing Enter again after a success does not play "passok"
			// again.
			if (current.PassHolder != "CORRECT")
			{
				((Password) this.PassChecker.GetComponent(typeof(Password))).PassIsOk = true;
				((Password) this.PassChecker.GetComponent(typeof(Password))).PassHolder = "CORRECT";
				AudioController.Play("passok", 1f, 0f, 0f);
			}
		}
		Password entered = this.PassChecker.GetComponent(typeof(Password)) as Password;
		// After a success the entry reads "CORRECT", which is not equal to PassIs, so this branch
		// is reached. The guard below keeps a solved keypad from being turned into "INCORRECT".
		if (entered.PassHolder != ((Password) this.PassChecker.GetComponent(typeof(Password))).PassIs)
		{
			Password state = this.PassChecker.GetComponent(typeof(Password)) as Password;
			if (state.PassHolder != "CORRECT")
			{
				((Password) this.PassChecker.GetComponent(typeof(Password))).PassHolder = "INCORRECT";
				AudioController.Play("error", 1f, 0f, 0f);
			}
		}
	}

	public virtual void Back()
	{
		// Undoes what PasswordPAnelEnabler.OnMouseDown turned off: walking, text display,
		// inventory, the pause menu and the main camera. The last step hides the keypad object.
		PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
		walker.DisableWalking = false;
		Type textDisplay = this.MainCam.GetComponent(typeof(Type)) as Type;
		textDisplay.ShowText = true;
		Inventory inventory = this.MainCam.GetComponent(typeof(Inventory)) as Inventory;
		inventory.Showing = true;
		TouchPauseMenu pauseMenu = this.MainCam.GetComponent(typeof(TouchPauseMenu)) as TouchPauseMenu;
		pauseMenu.enabled = true;
		Camera camera = this.MainCam.GetComponent(typeof(Camera)) as Camera;
		camera.enabled = true;
		this.PassChecker.SetActive(false);
	}
}
