/*
 * Each button handler starts a coroutine that plays "uibtn", waits one second and then acts:
 * reload the current scene, load the menu, load another scene, or set the Animator's "Touchpad"
 * integer to 1. If TutorialDisable is set, Start sets "Touchpad" to 98.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PointGun : MonoBehaviour
{
	public GameObject Arm;

	public GameObject Head;

	public GameObject Target;

	public float DistanceTarget;

	public GameObject MoverObj;

	public float RunSpeed;

	public bool TutorialDisable;

	private float ShootArea;

	private bool once;

	public PointGun()
	{
	}

	public virtual void Start()
	{
		if (this.TutorialDisable)
		{
			((Animator) this.GetComponent(typeof(Animator))).SetInteger("Touchpad", 98);
		}
	}

	public virtual void ResetScene()
	{
		StartCoroutine(this.ResetScene2());
	}

	public virtual void Exit()
	{
		StartCoroutine(this.Exit2());
	}

	public virtual void Skip()
	{
		StartCoroutine(this.Skip2());
	}

	public virtual void Church()
	{
		StartCoroutine(this.Church2());
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so at a Time.timeScale of 0.15 the one-second delay lasts
	/// about 6.7 real seconds.
	/// </summary>
	public virtual IEnumerator ResetScene2()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(Application.loadedLevelName);
	}

	public virtual IEnumerator Exit2()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("02.MenuSound");
	}

	public virtual IEnumerator Church2()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Episode04-08");
	}

	public virtual IEnumerator Skip2()
	{
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1f);
		((Animator) this.GetComponent(typeof(Animator))).SetInteger("Touchpad", 1);
	}
}
