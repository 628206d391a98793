/*
 * On start, runs the game at triple speed for a moment, then slows it to 0.4. On click, it
 * restores normal speed, plays a press animation and its sound, and switches ObjToDeactive off and
 * ObjToActive on.
 */
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(AudioSource))]
public class @ifTouchStartMiniGame : MonoBehaviour
{
	 public GameObject ObjToActive;

	 public GameObject ObjToDeactive;

	public virtual System.Collections.IEnumerator Start()
	{
		Time.timeScale = 3.0f;
		// WaitForSeconds counts scaled time, so at timeScale 3 this wait lasts about one real
		// second.
		yield return new WaitForSeconds(3.0f);
		Time.timeScale = 0.4f;
	}

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		// Resetting first lets the press and the clip wait run at normal speed. Time.timeScale is
		// global, so every scaled timer in the scene changes with it.
		Time.timeScale = 1.0f;
		GetComponent<AudioSource>().Play();
		transform.localScale = new Vector3(transform.localScale.x - 0.01f, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 0.005f, transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 0.005f, transform.localScale.z);
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		Time.timeScale = 1.0f;
		ObjToDeactive.SetActive(false);
		ObjToActive.SetActive(true);
	}
}
