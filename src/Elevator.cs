/*
 * Runs an elevator that opens, takes the player and loads LevelToGo. Start polls until Colliderr
 * is destroyed and plays OpenAnim on apb. It then waits for the player within 0.2 of this X,
 * blocks walking, plays CloseAnim and sets ReadyToGo 1.2 s later. OnGUI then fades a black overlay
 * in. Update starts GoLevel once alpha is above 0.99 and, with FadeAudio, the listener volume is
 * under 0.01. GoLevel loads the level after one more second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Elevator : MonoBehaviour {

	 public GameObject Player;
	 public GameObject apb;
	 public GameObject Colliderr;
	 private bool once ;
	 public float fadeSpeed;
	 private float alpha;
	 public string LevelToGo;
	 public bool FadeAudio;
	 public bool ReadyToGo ;
	 public string OpenAnim;
	 public string CloseAnim;
	 public bool GoNextLevel;
	 private bool once2 ;
	 public Elevator() {
		fadeSpeed = 1f;
		FadeAudio = true;
		OpenAnim = "ElevatorOpen";
		CloseAnim = "ElevatorClose";
		GoNextLevel = true;
	}

	public virtual IEnumerator Start () {
		// AudioListener.volume is global, so a fade from an earlier scene would otherwise carry
		// over into this one.
		AudioListener.volume = 1f;
		while (!once2) {
			if (!Colliderr) {
				( (Animation) apb.GetComponent(typeof(Animation))).Play(OpenAnim);
				once2 = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
		while (once2) {
			if (GoNextLevel) {
				if (Mathf.Abs(Player.transform.position.x - this.transform.position.x) < 0.2f) {
					((PointGo2) Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
					( (Animation) apb.GetComponent(typeof(Animation))).Play(CloseAnim);
					once2 = false;
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
		// This loop runs a single pass, because it sets once2 true.
		while (!once2) {
			yield return new WaitForSeconds(1.2f);
			ReadyToGo = true;
			once2 = true;
			yield return new WaitForSeconds(0.1f);
		}
	}

	public virtual void Update () {
		if (GoNextLevel && ReadyToGo) {
			if (FadeAudio) {
				if (!(AudioListener.volume <= 0)) {
					// With fadeSpeed 1, volume falls 1/8 per second, about 8 s from full. Alpha
					// rises 1/10 per second in OnGUI, about 10 s to 0.99, so alpha usually decides
					// the timing.
					AudioListener.volume = AudioListener.volume - ((fadeSpeed * Time.deltaTime) / 8f);
				}
				if (((!(alpha <= 0.99f)) && (!once)) && (AudioListener.volume < 0.01f)) {
					StartCoroutine(GoLevel());
					once = true;
				}
			}
			// Without FadeAudio the sound plays on while the screen goes black.
			if (!FadeAudio) {
				if ((!(alpha <= 0.99f)) && (!once)) {
					StartCoroutine(GoLevel());
					once = true;
				}
			}
		}
	}

	public virtual IEnumerator GoLevel () {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(LevelToGo);
	}

	public virtual void OnGUI () {
		if (ReadyToGo) {
			// OnGUI can run several times per frame, and each pass adds to alpha.
			alpha += (((fadeSpeed / 10f) * Time.deltaTime));
			alpha = Mathf.Clamp01(alpha);
			GUI.color = new Color(0f, 0f, 0f, alpha);
			GUI.depth = -1000;
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Texture2D.whiteTexture);
			if (!(alpha <= 0.99f)) {
				alpha = 1f;
			}
		}
	}

	public virtual void Main () {
	}

}
