/*
 * Shows a scaled two-button sound menu. The first button plays SoundClip once, waits for its
 * length, sets global volume to 1 and loads 01.Present. The second button waits a second, sets
 * global volume to 0 and loads the same scene. Each OnGUI pass starts theSoundMenu again, and that
 * coroutine draws the labels and buttons and, after a click, keeps running across later frames.
 */
using System.Collections;
using UnityEngine;

public class DisableAllSound : MonoBehaviour
{
	public GUISkin DefaultGUISkin;

	public int MainBoxUp;

	public int MainBoxLeft;

	public int SubBoxUp;

	public int SubBoxLeft;

	public int ButtonUp;

	public int ButtonUp2;

	public int ButtonLeft;

	public int ButtonWidth;

	public int ButtonHeight;

	public string Subject;

	public string Subtitle;

	public AudioClip SoundClip;

	private AudioSource SoundSource;

	public GUIStyle SubjectStyle;

	public GUIStyle SubtitleStyle;

	public virtual void Awake()
	{
		SoundSource = ((AudioSource)this.gameObject.AddComponent(typeof(AudioSource)));
		SoundSource.loop = false;
	}

	public virtual IEnumerator theSoundMenu()
	{
		GUI.Label(new Rect(MainBoxLeft, MainBoxUp, 0, 0), PersianFix.Persian.Fix(Subject, 99), SubjectStyle);
		GUI.Label(new Rect(SubBoxLeft, SubBoxUp, 0, 0), PersianFix.Persian.Fix(Subtitle, 99), SubtitleStyle);
		if (GUI.Button(new Rect(ButtonLeft, ButtonUp, ButtonWidth, ButtonHeight), PersianFix.Persian.Fix("روشن", 99)))
		{
			if (!SoundSource.isPlaying)
			{
				SoundSource.clip = SoundClip;
				SoundSource.Play();
			}
			// Shifting the button down 3 units for 0.1 seconds makes it look pressed in the GUI
			// passes drawn meanwhile.
			ButtonUp += 3;
			yield return new WaitForSeconds(0.1f);
			ButtonUp -= 3;
			yield return new WaitForSeconds(SoundSource.clip.length);
			AudioListener.volume = 1;
			Application.LoadLevel("01.Present");
		}
		if (GUI.Button(new Rect(ButtonLeft, ButtonUp2, ButtonWidth, ButtonHeight), PersianFix.Persian.Fix("خاموش", 99)))
		{
			ButtonUp2 += 3;
			yield return new WaitForSeconds(0.1f);
			ButtonUp2 -= 3;
			yield return new WaitForSeconds(1);
			AudioListener.volume = 0;
			Application.LoadLevel("01.Present");
		}
	}

	public virtual void OnGUI()
	{
		// Layout fields are set in an 800 by 480 space, so on a 1600 by 960 screen every rect is
		// scaled by 2.
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
		GUI.skin = DefaultGUISkin;
		StartCoroutine(theSoundMenu());
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
