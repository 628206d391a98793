/*
 * When clicked, plays this object's sound, briefly shrinks and restores it, waits for the clip to
 * finish, and then carries out each action whose flag is set: open a URL, load a scene, quit,
 * activate an object or deactivate one. Unity runs an OnMouseDown that returns IEnumerator as a
 * coroutine, so the waits do not block the frame. The flags are checked in a fixed order and are
 * not exclusive. With several set, the actions run one after another, each with its own sound and
 * press animation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
/// <summary>
/// The collider lets OnMouseDown receive clicks. Every branch reads the AudioSource's clip length.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(AudioSource))]
public class @ifTouch3dText : MonoBehaviour
{
	 /// <summary>
	 /// Each Boolean below enables one action. Every action except Exit takes its target from the
	 /// field that follows it.
	 /// </summary>
	 public Boolean Link;

	 public String Adress;

	 public Boolean Scene;

	 public String SceneName;

	 public Boolean Exit;

	 public Boolean ActiveObj;

	 public GameObject ObjToActive;

	 public Boolean DeactiveObj;

	 public GameObject ObjToDeactive;

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		if ((Link==true))
		{
			GetComponent<AudioSource>().Play();
			// Press effect: x and y each shrink by 0.005, so a scale of (1, 1, 1) becomes (0.995,
			// 0.995, 1) for 0.2 seconds. The same amounts are then added back.
			transform.localScale = new Vector3(transform.localScale.x - 0.005f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(transform.localScale.x + 0.005f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 0.005f, transform.localScale.z);
			// Waiting the full clip length lets the sound finish before the page opens. With a 0.5
			// second clip, the URL opens about 0.7 seconds after the click.
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			Application.OpenURL(Adress);
		}
		if ((Scene==true))
		{
			GetComponent<AudioSource>().Play();
			// The scene, exit and object branches shrink x by 0.01 rather than 0.005, so their
			// press looks wider than in the link branch.
			transform.localScale = new Vector3(transform.localScale.x - 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			// Loading by name needs SceneName to match a scene included in the build.
			Application.LoadLevel(SceneName);
		}
		if ((Exit==true))
		{
			GetComponent<AudioSource>().Play();
			transform.localScale = new Vector3(transform.localScale.x - 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			Application.Quit();
		}
		if ((ActiveObj==true))
		{
			GetComponent<AudioSource>().Play();
			transform.localScale = new Vector3(transform.localScale.x - 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			ObjToActive.SetActive(true);
		}
		if ((DeactiveObj==true))
		{
			GetComponent<AudioSource>().Play();
			transform.localScale = new Vector3(transform.localScale.x - 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(0.2f);
			transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 0.005f, transform.localScale.z);
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			ObjToDeactive.SetActive(false);
		}
	}
}
