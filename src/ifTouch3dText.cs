using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(AudioSource))]
public class @ifTouch3dText : MonoBehaviour
{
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
			float a = transform.localScale.x - 0.005f;
			Vector3 va = new Vector3(a, transform.localScale.y, transform.localScale.z);
			transform.localScale = va;
			float b = transform.localScale.y - 0.005f;
			Vector3 vb = new Vector3(transform.localScale.x, b, transform.localScale.z);
			transform.localScale = vb;
			yield return new WaitForSeconds(0.2f);
			float c = transform.localScale.x + 0.005f;
			Vector3 vc = new Vector3(c, transform.localScale.y, transform.localScale.z);
			transform.localScale = vc;
			float d = transform.localScale.y + 0.005f;
			Vector3 vd = new Vector3(transform.localScale.x, d, transform.localScale.z);
			transform.localScale = vd;
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			Application.OpenURL(Adress);
		}
		if ((Scene==true))
		{
			GetComponent<AudioSource>().Play();
			float e = transform.localScale.x - 0.01f;
			Vector3 ve = new Vector3(e, transform.localScale.y, transform.localScale.z);
			transform.localScale = ve;
			float f = transform.localScale.y - 0.005f;
			Vector3 vf = new Vector3(transform.localScale.x, f, transform.localScale.z);
			transform.localScale = vf;
			yield return new WaitForSeconds(0.2f);
			float g = transform.localScale.x + 0.01f;
			Vector3 vg = new Vector3(g, transform.localScale.y, transform.localScale.z);
			transform.localScale = vg;
			float h = transform.localScale.y + 0.005f;
			Vector3 vh = new Vector3(transform.localScale.x, h, transform.localScale.z);
			transform.localScale = vh;
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			Application.LoadLevel(SceneName);
		}
		if ((Exit==true))
		{
			GetComponent<AudioSource>().Play();
			float i = transform.localScale.x - 0.01f;
			Vector3 vi = new Vector3(i, transform.localScale.y, transform.localScale.z);
			transform.localScale = vi;
			float j = transform.localScale.y - 0.005f;
			Vector3 vj = new Vector3(transform.localScale.x, j, transform.localScale.z);
			transform.localScale = vj;
			yield return new WaitForSeconds(0.2f);
			float k = transform.localScale.x + 0.01f;
			Vector3 vk = new Vector3(k, transform.localScale.y, transform.localScale.z);
			transform.localScale = vk;
			float l = transform.localScale.y + 0.005f;
			Vector3 vl = new Vector3(transform.localScale.x, l, transform.localScale.z);
			transform.localScale = vl;
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			Application.Quit();
		}
		if ((ActiveObj==true))
		{
			GetComponent<AudioSource>().Play();
			float m = transform.localScale.x - 0.01f;
			Vector3 vm = new Vector3(m, transform.localScale.y, transform.localScale.z);
			transform.localScale = vm;
			float n = transform.localScale.y - 0.005f;
			Vector3 vn = new Vector3(transform.localScale.x, n, transform.localScale.z);
			transform.localScale = vn;
			yield return new WaitForSeconds(0.2f);
			float o = transform.localScale.x + 0.01f;
			Vector3 vo = new Vector3(o, transform.localScale.y, transform.localScale.z);
			transform.localScale = vo;
			float p = transform.localScale.y + 0.005f;
			Vector3 vp = new Vector3(transform.localScale.x, p, transform.localScale.z);
			transform.localScale = vp;
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			ObjToActive.SetActive(true);
		}
		if ((DeactiveObj==true))
		{
			GetComponent<AudioSource>().Play();
			float q = transform.localScale.x - 0.01f;
			Vector3 vq = new Vector3(q, transform.localScale.y, transform.localScale.z);
			transform.localScale = vq;
			float r = transform.localScale.y - 0.005f;
			Vector3 vr = new Vector3(transform.localScale.x, r, transform.localScale.z);
			transform.localScale = vr;
			yield return new WaitForSeconds(0.2f);
			float s = transform.localScale.x + 0.01f;
			Vector3 vs = new Vector3(s, transform.localScale.y, transform.localScale.z);
			transform.localScale = vs;
			float t = transform.localScale.y + 0.005f;
			Vector3 vt = new Vector3(transform.localScale.x, t, transform.localScale.z);
			transform.localScale = vt;
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			ObjToDeactive.SetActive(false);
		}
	}
}
