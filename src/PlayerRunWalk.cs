/*
 * When enabled, copies DisableRun onto the player's PointGo2, so the instance enabled last decides
 * whether the player can run.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerRunWalk : MonoBehaviour
{
	public GameObject Player;

	public bool DisableRun;

	public PlayerRunWalk()
	{
	}

	public virtual void OnEnable()
	{
		PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
		walker.DisableRun = this.DisableRun;
	}
}
