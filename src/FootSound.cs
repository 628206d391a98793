/*
 * A trigger zone that switches the Player's PlayerFoot sound names to the water variants while the
 * Player is inside it.
 */
using System;
using UnityEngine;

[Serializable]
public class FootSound : MonoBehaviour
{
	public GameObject Player;

	public FootSound()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		// Only a collider on the assigned Player object itself matches; all other colliders are
		// ignored.
		if (coll.gameObject == Player)
		{
			((PlayerFoot)Player.GetComponent(typeof(PlayerFoot))).AudioWalk = "walkwater";
			((PlayerFoot)Player.GetComponent(typeof(PlayerFoot))).AudioRun = "runwater";
		}
	}

	public virtual void OnTriggerExit2D(Collider2D coll)
	{
		// Leaving the zone sets fixed names, not whatever names were in use before entering.
		if (coll.gameObject == Player)
		{
			((PlayerFoot)Player.GetComponent(typeof(PlayerFoot))).AudioWalk = "walk";
			((PlayerFoot)Player.GetComponent(typeof(PlayerFoot))).AudioRun = "run";
		}
	}

	public virtual void Main()
	{
	}
}
