/*
 * A pump key object. Start checks PompHasPower every 1.5 s and swaps the lamp objects, with a
 * beep, only when the power state has changed. OnMouseDown checks every 0.1 s until the player is
 * close and on the correct side, then calls kelid once per tap. kelid plays AnimName, unless the
 * pump is powered and both EmptyCaps are active; in that case it shows Pomp and clears once, which
 * ends both loops.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PompKey : MonoBehaviour
{
	public Transform Player;

	public GameObject Pomp;

	private bool once;

	private bool once2;

	public bool PushKeyAbility;

	public bool PompHasPower;

	public string AnimName;

	public GameObject EmptyCaps1;

	public GameObject EmptyCaps2;

	public GameObject LampOff;

	public GameObject LampOn;

	public PompKey()
	{
		// once keeps both coroutines looping; kelid clears it when the pump starts.
		this.once = true;
		// once2 true means the lamp is shown off, so the first powered check turns it on.
		this.once2 = true;
		this.PushKeyAbility = true;
	}

	public virtual IEnumerator Start()
	{
		while (this.once)
		{
			if (this.PompHasPower)
			{
				if (this.once2)
				{
					AudioController.Play("LampBeep", 1f, 0f, 0f);
					this.LampOff.SetActive(false);
					this.LampOn.SetActive(true);
					this.once2 = false;
				}
			}
			if (!this.PompHasPower)
			{
				if (!this.once2)
				{
					AudioController.Play("LampBeep", 1f, 0f, 0f);
					this.LampOff.SetActive(true);
					this.LampOn.SetActive(false);
					this.once2 = true;
				}
			}
			yield return new WaitForSeconds(1.5f);
		}
	}

	public virtual IEnumerator OnMouseDown()
	{
		// Each tap allows one press; kelid clears it, and a press before the pump is ready must not
		// leave the key dead.
		this.PushKeyAbility = true;
		while (this.once)
		{
			// Only the x gap counts. The player must be closer than 0.5 units and PointGo2 must
			// report MidAnimation.
			float Distance = Mathf.Abs(this.Player.transform.position.x - this.transform.position.x);
			PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
			if (walker.MidAnimation)
			{
				if (!(Distance >= 0.5f))
				{
					walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
					// Facing left, the player must be left of the key; facing right, to its right.
					// Example: key at x 2, player at 1.7 facing left gives a gap of 0.3 and 1.7 <
					// 2, so the key is pressed.
					if (!walker.FacingRight)
					{
						if (this.PushKeyAbility)
						{
							if (!(this.Player.transform.position.x >= this.transform.position.x))
							{
								this.PushKeyAbility = false;
								this.kelid();
							}
						}
					}
					if (walker.FacingRight)
					{
						if (this.PushKeyAbility)
						{
							if (!(this.Player.transform.position.x <= this.transform.position.x))
							{
								this.PushKeyAbility = false;
								this.kelid();
							}
						}
					}
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public virtual void kelid()
	{
		// The animation plays for any failed condition. Example: powered with only EmptyCaps1
		// active plays AnimName and leaves the loops running.
		if (!this.PompHasPower || !this.EmptyCaps1.activeInHierarchy || !this.EmptyCaps2.activeInHierarchy)
		{
			((Animation) this.GetComponent(typeof(Animation))).Play(this.AnimName);
		}
		if (this.PompHasPower)
		{
			if (this.EmptyCaps1.activeInHierarchy)
			{
				if (this.EmptyCaps2.activeInHierarchy)
				{
					this.Pomp.SetActive(true);
					this.once = false;
				}
			}
		}
	}
}
