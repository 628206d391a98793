/*
 * Each frame maps Health onto camera effects. Below 100 it sets MotionBlur and ShakyMove on
 * MainCamera in proportion to Health. Above 100 it fixes the shake at 0.01, shows GameOver and
 * deactivates JinMaker.
 */
using System;
using UnityEngine;

[Serializable]
public class HealthController : MonoBehaviour
{
	public float Health;
	public int JinKilled;
	public int GhostKilled;
	public GameObject GameOver;
	public GameObject JinMaker;
	public Camera MainCamera;

	public HealthController()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Health 50 gives blur 0.25 and shake about 0.033; at exactly 100, neither branch runs.
		if (Health < 100)
		{
			((MotionBlur)MainCamera.GetComponent(typeof(MotionBlur))).blurAmount = Health / 200;
			((ShakyMove)MainCamera.GetComponent(typeof(ShakyMove))).ShakyAmount = Health / 1500;
		}
		// These calls repeat every frame while Health stays above 100.
		if (Health > 100)
		{
			((ShakyMove)MainCamera.GetComponent(typeof(ShakyMove))).ShakyAmount = 0.01f;
			GameOver.SetActive(true);
			JinMaker.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
