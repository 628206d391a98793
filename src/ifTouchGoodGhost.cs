/*
 * Gives a ghost a random sprite and plays its appear sound on start. When clicked, it stops that
 * sound, plays the death sound, adds HurtAmount to the Player's Health, counts one GhostKilled,
 * spawns GhostDead at its position and removes itself on the next Update.
 */
using System;
using UnityEngine;
using Boo.Lang;
public class @ifTouchGoodGhost : MonoBehaviour
{
	 public Boolean GetDestroyed;

	 public String AppearSound;

	 public String DeathSound;

	 public float HurtAmount;

	 public Transform GhostDead;

	/// <summary>
	/// Random.Range with ints excludes the maximum, so the index runs from 0 to GhostSprite.Length
	/// - 1.
	/// </summary>
	public virtual void Awake()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = GhostSprite[UnityEngine.Random.Range(0, GhostSprite.Length)];
	}

	public virtual void Start()
	{
		AudioController.Play(AppearSound, 1, 0, 0);
	}

	public virtual void OnMouseDown()
	{
		AudioController.Stop(AppearSound);
		AudioController.Play(DeathSound, 1, 0, 0);
		((HealthController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(HealthController))).Health = ((HealthController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(HealthController))).Health + HurtAmount;
		((HealthController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(HealthController))).GhostKilled = ((HealthController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(HealthController))).GhostKilled + 1;
		Instantiate(GhostDead, transform.position, Quaternion.Euler(0, 0, 0));
		// Destruction happens on the next Update through this flag, not inside the click handler.
		GetDestroyed = true;
	}

	public virtual void Update()
	{
		if (GetDestroyed)
		{
			Destroy(gameObject);
		}
	}

	 public Sprite[] GhostSprite;
}
