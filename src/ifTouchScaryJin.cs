/*
 * Gives this object a random sprite from JinSprite and plays AppearSound on start. When clicked,
 * it stops that sound, plays DeathSound, adds one to the Player's JinKilled count, spawns JinDead
 * at its position and is destroyed on the next Update.
 */
using System;
using UnityEngine;
using Boo.Lang;
public class @ifTouchScaryJin : MonoBehaviour
{
	 public Boolean GetDestroyed;

	 public String AppearSound;

	 public String DeathSound;

	 public Transform JinDead;

	public virtual void Awake()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = JinSprite[UnityEngine.Random.Range(0, JinSprite.Length)];
	}

	public virtual void Start()
	{
		AudioController.Play(AppearSound, 1, 0, 0);
	}

	public virtual void OnMouseDown()
	{
		AudioController.Stop(AppearSound);
		AudioController.Play(DeathSound, 1, 0, 0);
		((HealthController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(HealthController))).JinKilled = ((HealthController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(HealthController))).JinKilled + 1;
		Instantiate(JinDead, transform.position, Quaternion.Euler(0, 0, 0));
		GetDestroyed = true;
	}

	public virtual void Update()
	{
		if (GetDestroyed)
		{
			Destroy(gameObject);
		}
	}

	 public Sprite[] JinSprite;
}
