/*
 * Runs quick-time swipe events. QteStart shows a prompt through the Animator's "Motion" integer,
 * slows time and audio pitch to 0.15 and opens the input window. Update measures each left-button
 * press from down to up and sets Pushed when the swipe fits the set direction; on a later frame,
 * while the window is open, it counts as success. QteEnd closes the window and, if there was no
 * success, moves the Animator to the failure "Position". Other methods control slow motion and
 * load scenes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class QteDragNew : MonoBehaviour
{
	public bool Vertical;

	public bool RightToLeft;

	public bool UpToDown;

	public bool ShowButton;

	private Vector3 MousePos;

	private Vector3 MouseDownPos;

	private Vector3 MouseUpPos;

	private int Timer;

	private float dist;

	private float XxDist;

	private float YyDist;

	private int buttonNumber;

	private bool TimeToPushBtn;

	private bool Done;

	private bool Pushed;

	public QteDragNew()
	{
	}

	public virtual void Start()
	{
		AudioListener.volume = 1;
	}

	public virtual void Awake()
	{
		// Time.timeScale is global and survives scene loads, so without this reset a Reset during
		// a QTE would start the new scene at 0.15.
		Time.timeScale = 1;
		this.GetComponent<AudioSource>().pitch = 1;
		this.GetComponent<AudioSource>().volume = 1;
	}

	public virtual void QteStart(int SceneNumber)
	{
		// The Motion codes are: vertical up-to-down 101, vertical down-to-up 102, horizontal
		// right-to-left 103, horizontal left-to-right 104. ShowButton overrides all of them with
		// 105.
		if (!this.ShowButton)
		{
			if (this.Vertical)
			{
				if (this.UpToDown)
				{
					((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 101);
				}
			}
			if (this.Vertical)
			{
				if (!this.UpToDown)
				{
					((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 102);
				}
			}
			if (!this.Vertical)
			{
				if (this.RightToLeft)
				{
					((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 103);
				}
			}
			if (!this.Vertical)
			{
				if (!this.RightToLeft)
				{
					((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 104);
				}
			}
		}
		if (this.ShowButton)
		{
			((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 105);
		}
		Time.timeScale = 0.15f;
		this.GetComponent<AudioSource>().pitch = 0.15f;
		this.Done = false;
		this.TimeToPushBtn = true;
	}

	public virtual IEnumerator QteEnd(int SceneNumber)
	{
		// This wait runs on scaled time: at 0.15 it lasts about 0.67 real seconds, unless a
		// success restores the time scale first.
		yield return new WaitForSeconds(0.1f);
		this.TimeToPushBtn = false;
		// On failure, SceneNumber becomes the Animator's "Position", time returns to normal and
		// the AudioSource is muted.
		if (!this.Done)
		{
			Time.timeScale = 1f;
			this.GetComponent<AudioSource>().volume = 0f;
			((Animator) this.GetComponent(typeof(Animator))).SetInteger("Position", SceneNumber);
		}
	}

	/// <summary>
	/// Does the same success steps as Update, for the on-screen button prompt.
	/// </summary>
	public virtual void QteButtonPushed()
	{
		((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 0);
		Time.timeScale = 1;
		this.GetComponent<AudioSource>().pitch = 1;
		this.Done = true;
		this.Pushed = false;
	}

	public virtual void Update()
	{
		// This check runs before input is read, so a swipe released in one frame succeeds on the
		// next, and only if the window is still open.
		if (this.Pushed)
		{
			if (this.TimeToPushBtn)
			{
				((Animator) this.GetComponent(typeof(Animator))).SetInteger("Motion", 0);
				Time.timeScale = 1;
				this.GetComponent<AudioSource>().pitch = 1;
				this.Done = true;
				this.Pushed = false;
			}
		}
		if (UnityEngine.Input.GetMouseButton(0))
		{
			// Timer counts frames, not seconds, so the limit of 150 is about 2.5 s at 60 fps and
			// does not change with the time scale.
			this.Timer++;
		}
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			this.MouseDownPos = UnityEngine.Input.mousePosition;
		}
		if (UnityEngine.Input.GetMouseButtonUp(0))
		{
			this.MouseUpPos = UnityEngine.Input.mousePosition;
			// A swipe must travel more than Screen.height / 3 and drift less than Screen.height /
			// 4 across its axis. Both limits use integer division and the height even for
			// horizontal swipes. At 1080 px that means more than 360 px of travel and less than
			// 270 px of drift.
			this.dist = Vector3.Distance(this.MouseDownPos, this.MouseUpPos);
			this.XxDist = Mathf.Abs(this.MouseDownPos.x - this.MouseUpPos.x);
			this.YyDist = Mathf.Abs(this.MouseDownPos.y - this.MouseUpPos.y);
			if (this.Vertical)
			{
				if (this.TimeToPushBtn)
				{
					if (this.UpToDown)
					{
						// Mouse y grows upward on screen, so up-to-down needs the press to start
						// higher than it ends.
						if (!(this.MouseDownPos.y <= this.MouseUpPos.y))
						{
							if (!(this.dist <= (Screen.height / 3)))
							{
								if (this.Timer < 150)
								{
									if (!(this.XxDist >= (Screen.height / 4)))
									{
										this.Pushed = true;
									}
								}
							}
						}
					}
					if (!this.UpToDown)
					{
						if (!(this.MouseDownPos.y >= this.MouseUpPos.y))
						{
							if (!(this.dist <= (Screen.height / 3)))
							{
								if (this.Timer < 150)
								{
									if (!(this.XxDist >= (Screen.height / 4)))
									{
										this.Pushed = true;
									}
								}
							}
						}
					}
				}
			}
			if (!this.Vertical)
			{
				if (this.TimeToPushBtn)
				{
					if (this.RightToLeft)
					{
						// Right-to-left needs the press to start at a larger x than it ends.
						if (!(this.MouseDownPos.x <= this.MouseUpPos.x))
						{
							if (!(this.dist <= (Screen.height / 3)))
							{
								if (this.Timer < 150)
								{
									if (!(this.YyDist >= (Screen.height / 4)))
									{
										this.Pushed = true;
									}
								}
							}
						}
					}
					if (!this.RightToLeft)
					{
						if (!(this.MouseDownPos.x >= this.MouseUpPos.x))
						{
							if (!(this.dist <= (Screen.height / 3)))
							{
								if (this.Timer < 150)
								{
									if (!(this.YyDist >= (Screen.height / 4)))
									{
										this.Pushed = true;
									}
								}
							}
						}
					}
				}
			}
			// Timer resets on every release, whether or not the swipe counted.
			this.Timer = 0;
		}
	}

	/// <summary>
	/// Pitch follows the time scale so the audio slows with the game.
	/// </summary>
	public virtual void SlowMotionStart(float SlowMotionSpeed)
	{
		Time.timeScale = SlowMotionSpeed;
		this.GetComponent<AudioSource>().pitch = SlowMotionSpeed;
	}

	public virtual void SlowMotionEND()
	{
		Time.timeScale = 1f;
		this.GetComponent<AudioSource>().pitch = 1f;
	}

	/// <summary>
	/// Reloads the scene that is currently loaded.
	/// </summary>
	public virtual void Reset()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}

	public virtual void Exit()
	{
		Application.LoadLevel("02.MenuSound");
	}
}
