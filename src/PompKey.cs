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
		this.once = true;
		this.once2 = true;
		this.PushKeyAbility = true;
	}

	public virtual IEnumerator Start()
	{
		var isTrue = true;
		while (this.once == isTrue)
		{
			if (this.PompHasPower == isTrue)
			{
				if (this.once2 == isTrue)
				{
					AudioController.Play("LampBeep", ((float) 1), ((float) 0), ((float) 0));
					this.LampOff.SetActive(false);
					this.LampOn.SetActive(true);
					this.once2 = false;
				}
			}
			if (!this.PompHasPower)
			{
				if (!this.once2)
				{
					AudioController.Play("LampBeep", ((float) 1), ((float) 0), ((float) 0));
					this.LampOff.SetActive(true);
					this.LampOn.SetActive(false);
					this.once2 = true;
				}
			}
			yield return new WaitForSeconds(((float) 1.5f));
		}
	}

	public virtual IEnumerator OnMouseDown()
	{
		var isTrue = true;
		// Each tap allows one press; kelid clears it, and a press before the pump is ready must not
		// leave the key dead.
		this.PushKeyAbility = true;
		while (this.once == isTrue)
		{
			float Distance = Mathf.Abs(this.Player.transform.position.x - this.transform.position.x);
			PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
			if (walker.MidAnimation == isTrue)
			{
				if (!(Distance >= 0.5f))
				{
					walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
					if (!walker.FacingRight)
					{
						if (this.PushKeyAbility == isTrue)
						{
							if (!(this.Player.transform.position.x >= this.transform.position.x))
							{
								this.PushKeyAbility = false;
								this.kelid();
							}
						}
					}
					if (walker.FacingRight == isTrue)
					{
						if (this.PushKeyAbility == isTrue)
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
			yield return new WaitForSeconds(((float) 0.1f));
		}
	}

	public virtual void kelid()
	{
		var isTrue = true;
		if (!this.PompHasPower || !this.EmptyCaps1.activeInHierarchy || !this.EmptyCaps2.activeInHierarchy)
		{
			((Animation) this.GetComponent(typeof(Animation))).Play(this.AnimName);
		}
		if (this.PompHasPower == isTrue)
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
