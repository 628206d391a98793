using UnityEngine;
using System.Collections;

// The pause menu's behaviour; its fields and OnGUI are in TouchPauseMenu.cs.
public partial class TouchPauseMenu
{
	public void Awake() {
		SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		SoundSource.loop = false;
	}

	// The back key (Escape) pauses and resumes, as in PauseMenu. A disabled menu (cutscenes)
	// gets no Update, so it cannot pause.
	public void Update() {
		if (Input.GetKeyDown(KeyCode.Escape) && isPaused == false) {
			Time.timeScale = 0;
			isPaused = true;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && isPaused == true) {
			Time.timeScale = 1;
			isPaused = false;
		}
	}

	// Started from OnGUI while paused: Dokme1 resumes, Dokme2 restarts the level, Dokme3 goes to
	// the main menu, the fourth button turns the sound off (Dokme41, shown while on) or on
	// (Dokme42), and HelpText is shown at HelpHeight.
	public IEnumerator thePauseMenu() {
		bool fa = PlayerPrefs.GetString("lang") == "fa";
		if (!fa && PlayerPrefs.GetString("lang") != "eng") yield break;
		string soundLabel = AudioListener.volume > 0 ? (fa ? Dokme41 : Dokme41eng) : (fa ? Dokme42 : Dokme42eng);
		if (fa) GUI.Label(new Rect(0, HelpHeight, 800, 480), PersianFix.Persian.Fix(HelpText, 99), HelpStyle);
		else GUI.Label(new Rect(0, HelpHeight, 800, 480), HelpTexteng, HelpStyleeng);

		if (GUI.Button(new Rect(FaseleLeft, FaseleDokme1 + FaseleUp, TulDokme, ErtefaDokme), fa ? PersianFix.Persian.Fix(Dokme1, 99) : Dokme1eng, string.Empty)) {
			Click();
			FaseleDokme1 += 3;
			yield return StartCoroutine(WaitReal(0.1f));
			FaseleDokme1 -= 3;
			Time.timeScale = 1;
			isPaused = false;
		}
		if (GUI.Button(new Rect(FaseleLeft, FaseleDokme2 + FaseleUp, TulDokme, ErtefaDokme), fa ? PersianFix.Persian.Fix(Dokme2, 99) : Dokme2eng, string.Empty)) {
			Click();
			FaseleDokme2 += 3;
			yield return StartCoroutine(WaitReal(0.1f));
			FaseleDokme2 -= 3;
			yield return StartCoroutine(WaitReal(SoundSource.clip.length));
			Time.timeScale = 1;
			isPaused = false;
			Application.LoadLevel(Application.loadedLevelName);
		}
		if (GUI.Button(new Rect(FaseleLeft, FaseleDokme3 + FaseleUp, TulDokme, ErtefaDokme), fa ? PersianFix.Persian.Fix(Dokme3, 99) : Dokme3eng, string.Empty)) {
			Click();
			FaseleDokme3 += 3;
			yield return StartCoroutine(WaitReal(0.1f));
			FaseleDokme3 -= 3;
			yield return StartCoroutine(WaitReal(SoundSource.clip.length));
			Time.timeScale = 1;
			isPaused = false;
			Application.LoadLevel("03.MainMenu");
		}
		if (GUI.Button(new Rect(FaseleLeft, FaseleDokme4 + FaseleUp, TulDokme, ErtefaDokme), fa ? PersianFix.Persian.Fix(soundLabel, 99) : soundLabel, string.Empty)) {
			Click();
			FaseleDokme4 += 3;
			yield return StartCoroutine(WaitReal(0.1f));
			FaseleDokme4 -= 3;
			AudioListener.volume = AudioListener.volume > 0 ? 0 : 1;
		}
	}

	void Click() {
		if (SoundSource.isPlaying == false) {
			SoundSource.clip = SoundClip;
			SoundSource.Play();
		}
	}

	// WaitForSeconds counts scaled time, which stands still while paused; this counts real time.
	IEnumerator WaitReal(float seconds) {
		float end = Time.realtimeSinceStartup + seconds;
		while (Time.realtimeSinceStartup < end) yield return null;
	}
}
