/*
 * Hides the main camera's Inventory and disables its TouchPauseMenu. OnEnable does this on every
 * activation, and Start repeats it once after the first.
 */
using UnityEngine;

public class DisablePauseMenu : MonoBehaviour
{
	public virtual void Start()
	{
		((Inventory)Camera.main.GetComponent(typeof(Inventory))).Showing = false;
		((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
	}

	public virtual void OnEnable()
	{
		((Inventory)Camera.main.GetComponent(typeof(Inventory))).Showing = false;
		((TouchPauseMenu)Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
	}

	public virtual void Main()
	{
	}
}
