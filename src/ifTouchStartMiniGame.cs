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
		yield return new WaitForSeconds(3.0f);
		Time.timeScale = 0.4f;
	}

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		Time.timeScale = 1.0f;
		GetComponent<AudioSource>().Play();
		float a = transform.localScale.x - 0.01f;
		Vector3 va = new Vector3(a, transform.localScale.y, transform.localScale.z);
		transform.localScale = va;
		float b = transform.localScale.y - 0.005f;
		Vector3 vb = new Vector3(transform.localScale.x, b, transform.localScale.z);
		transform.localScale = vb;
		yield return new WaitForSeconds(0.2f);
		float c = transform.localScale.x + 0.01f;
		Vector3 vc = new Vector3(c, transform.localScale.y, transform.localScale.z);
		transform.localScale = vc;
		float d = transform.localScale.y + 0.005f;
		Vector3 vd = new Vector3(transform.localScale.x, d, transform.localScale.z);
		transform.localScale = vd;
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		Time.timeScale = 1.0f;
		ObjToDeactive.SetActive(false);
		ObjToActive.SetActive(true);
	}
}
