/*
 * Draws a two-language immediate-mode main menu and exit dialog, laid out on an 800x480 grid that
 * is scaled to the screen. Awake sets the "lang" preference to "fa" if it is missing, records
 * whether a saved "GameLevel" exists and adds two AudioSources. Each OnGUI call starts exitGui,
 * which either draws the exit dialog or starts theFirstMenu to draw three buttons for the current
 * language. The dialog shows once Escape has set showexit, unless a menu press has already set
 * ExitDisable. A menu press clears once, moves its button down 3 pixels for 0.1 s, waits for its
 * sound, then sets goFade and dokme. Dialog presses quit, close the dialog or open a link.
 */
using System;
using PersianFix;
using UnityEngine.UI;
using System.Collections;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class touchMenu : MonoBehaviour
{
    /// <summary>
    /// These are the button textures for the fa layout. The eng suffix marks the English set, and
    /// disbl marks the greyed first button shown when there is no saved game.
    /// </summary>
    public Texture2D BtnTex1;

    public Texture2D BtnTex1disbl;

    public Texture2D BtnTex2;

    public Texture2D BtnTex3;

    public Texture2D BtnTex1eng;

    public Texture2D BtnTex1disbleng;

    public Texture2D BtnTex2eng;

    public Texture2D BtnTex3eng;

    public GUISkin newSkin;

    /// <summary>
    /// Set once a menu press has waited out its sound. dokme then holds 1, 2 or 3 for the button
    /// that was pressed, and 2 when the first button falls back to a new start.
    /// </summary>
    public bool goFade;

    public float dokme;

    /// <summary>
    /// These layout values use the 800x480 reference space. FaseleLeft sets the fa column and
    /// FaseleLeftEng the eng column. FaseleUp moves every menu button down, and each FaseleDokme
    /// value is one button's own vertical offset.
    /// </summary>
    public int FaseleLeft;

    public int FaseleLeftEng;

    public int FaseleUp;

    public int FaseleDokme1;

    public int FaseleDokme2;

    public int FaseleDokme3;

    public int FaseleDokme4;

    /// <summary>
    /// Height and width shared by every menu button and every dialog button.
    /// </summary>
    public int ErtefaDokme;

    public int TulDokme;

    /// <summary>
    /// Spawned at a fixed world point when the second or third menu button is pressed while the
    /// click source is idle.
    /// </summary>
    public Transform EffectPrefab;

    public int FaseleLeftLogo;

    public int FaseleUpLogo;

    public int ErtefaLogo;

    public int TulLogo;


    /// <summary>
    /// Set by a menu press that starts a sound. While it is true, Escape can no longer bring up the
    /// dialog and the menu keeps drawing. Nothing in this class clears it.
    /// </summary>
    private bool ExitDisable;

    public AudioClip SoundClip;

    public AudioClip SoundStart;

    /// <summary>
    /// SoundSource plays the click for every button except the second menu button, which uses
    /// SoundSourceStart. Awake creates both.
    /// </summary>
    private AudioSource SoundSource;

    private AudioSource SoundSourceStart;

    /// <summary>
    /// Update sets this on Escape, and the dialog's No button clears it.
    /// </summary>
    private bool showexit;

    /// <summary>
    /// Dialog button positions in reference space. yesy, noy, RateHeight and SocialHeight move down
    /// by 3 while their button shows as pressed.
    /// </summary>
    public float yesx;

    public float nox;

    public float ratex;

    public float yesy;

    public float noy;

    public float RateHeight;

    public float SocialHeight;

    /// <summary>
    /// True when a GameLevel key existed at Awake. It decides whether the first button is live or
    /// drawn with the disabled texture.
    /// </summary>
    private bool CanResume;

    public void Awake()
    {
        // On first run the language defaults to fa. Only "fa" and "eng" have drawing branches, so
        // any other stored value draws neither the menu nor the dialog.
        if (PlayerPrefs.HasKey("lang") == false)
        {
            PlayerPrefs.SetString("lang", "fa");
            PlayerPrefs.Save();
        }
        once = true;
        if (PlayerPrefs.HasKey("GameLevel") == true)
        {CanResume = true;}
        // With two sources, SoundStart can play apart from the click. The isPlaying checks below
        // look only at the click source.
        SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        SoundSourceStart = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
    }

    /// <summary>
    /// Guards the menu: the first accepted press clears it and nothing sets it back until Awake
    /// runs again, so every later menu press is ignored.
    /// </summary>
    private bool once = true;

    /// <summary>
    /// exitGui starts this on each GUI event while the dialog is hidden. StartCoroutine runs it
    /// synchronously up to its first yield, so the GUI.Button calls happen inside OnGUI. Only the
    /// steps after a yield carry on in later frames, outside any GUI event.
    /// </summary>
    public IEnumerator theFirstMenu()
    {
        if (PlayerPrefs.GetString("lang") == "fa")
        {
            if (CanResume)
            {
                // Because of the && order, GUI.Button always draws the button and reports the
                // click, but the click is acted on only while once is still true.
                if (GUI.Button(new Rect(FaseleLeft, FaseleDokme1 + FaseleUp, TulDokme, ErtefaDokme), BtnTex1, GUIStyle.none) && once)
                {
                    // ExitDisable and the sound are set only when the click source is idle, so a
                    // press never restarts a sound that is already playing.
                    if (SoundSource.isPlaying == false)
                    {
                        ExitDisable = true;
                        SoundSource.clip = SoundClip;
                        SoundSource.Play();
                    }
                    once = false;
                    // Later OnGUI calls read the shifted offset for 0.1 s, which makes the button
                    // look pressed. For example, with FaseleDokme1 20 and FaseleUp 100 it draws at
                    // y 123, then back at 120.
                    FaseleDokme1 = FaseleDokme1 + 3;
                    yield return new WaitForSeconds(0.1f);
                    FaseleDokme1 = FaseleDokme1 - 3;
                    // Waits for the click clip to end so the sound finishes before goFade is
                    // raised.
                    yield return new WaitForSeconds(SoundSource.clip.length);
                    // Checks the saved key again after the waits. If it was deleted in the
                    // meantime, the press takes the new-game path and ends with dokme 2.
                    if (PlayerPrefs.HasKey("GameLevel"))
                    {
                        goFade = true;
                        dokme = 1f;
                    }
                    else
                    {
                        // In this fallback the second button's offset moves instead, and a second
                        // clip length passes before dokme becomes 2.
                        if (SoundSource.isPlaying == false)
                        {
                            SoundSource.clip = SoundClip;
                            SoundSource.Play();
                        }
                        once = false;
                        FaseleDokme2 = FaseleDokme2 + 3;
                        yield return new WaitForSeconds(0.1f);
                        FaseleDokme2 = FaseleDokme2 - 3;
                        yield return new WaitForSeconds(SoundSource.clip.length);
                        goFade = true;
                        dokme = 2;
                    }
                }
            }
            else GUI.Button(new Rect(FaseleLeft, FaseleDokme1 + FaseleUp, TulDokme, ErtefaDokme), BtnTex1disbl, GUIStyle.none);
            // The second button plays SoundStart and spawns EffectPrefab. It then waits a fixed
            // second, not the click clip length, before setting dokme 2.
            if (GUI.Button(new Rect(FaseleLeft, FaseleDokme2 + FaseleUp, TulDokme, ErtefaDokme), BtnTex2, GUIStyle.none) && once)
            {
                if (SoundSource.isPlaying == false)
                {
                    ExitDisable = true;
                    Instantiate(EffectPrefab, new Vector3(0f, -2.58f, 0f), Quaternion.identity);
                    SoundSourceStart.clip = SoundStart;
                    SoundSourceStart.Play(); 
                }
                once = false;
                FaseleDokme2 = FaseleDokme2 + 3;
                yield return new WaitForSeconds(0.1f);
                FaseleDokme2 = FaseleDokme2 - 3;
                yield return new WaitForSeconds(1);
                goFade = true;
                dokme = 2;
            }
            if (GUI.Button(new Rect(FaseleLeft, FaseleDokme3 + FaseleUp, TulDokme, ErtefaDokme), BtnTex3, GUIStyle.none) && once)
            {
                if (SoundSource.isPlaying == false)
                {
                    ExitDisable = true;
                    // The effect spawns at a fixed world point for this button, and only when the
                    // click source is idle.
                    Instantiate(EffectPrefab, new Vector3(0.1f, -2.85f, 0f), Quaternion.identity);
                    SoundSource.clip = SoundClip;
                    SoundSource.Play();
                }
                once = false;
                FaseleDokme3 = FaseleDokme3 + 3;
                yield return new WaitForSeconds(0.1f);
                FaseleDokme3 = FaseleDokme3 - 3;
                yield return new WaitForSeconds(SoundSource.clip.length);
                goFade = true;
                dokme = 3;
            }
        }
        // The eng branch repeats the fa branch with the eng textures, the FaseleLeftEng column and
        // its own effect positions.
        if (PlayerPrefs.GetString("lang") == "eng")
        {
            if (CanResume)
            {
                if (GUI.Button(new Rect(FaseleLeftEng, FaseleDokme1 + FaseleUp, TulDokme, ErtefaDokme), BtnTex1eng, GUIStyle.none) && once)
                {
                    if (SoundSource.isPlaying == false)
                    {
                        ExitDisable = true;
                        SoundSource.clip = SoundClip;
                        SoundSource.Play();
                    }
                    once = false;
                    FaseleDokme1 = FaseleDokme1 + 3;
                    yield return new WaitForSeconds(0.1f);
                    FaseleDokme1 = FaseleDokme1 - 3;
                    yield return new WaitForSeconds(SoundSource.clip.length);
                    if (PlayerPrefs.HasKey("GameLevel"))
                    {
                        goFade = true;
                        dokme = 1f;
                    }
                    else
                    {
                        if (SoundSource.isPlaying == false)
                        {
                            SoundSource.clip = SoundClip;
                            SoundSource.Play();
                        }
                        once = false;
                        FaseleDokme2 = FaseleDokme2 + 3;
                        yield return new WaitForSeconds(0.1f);
                        FaseleDokme2 = FaseleDokme2 - 3;
                        yield return new WaitForSeconds(SoundSource.clip.length);
                        goFade = true;
                        dokme = 2;
                    }
                }
            }
            else GUI.Button(new Rect(FaseleLeftEng, FaseleDokme1 + FaseleUp, TulDokme, ErtefaDokme), BtnTex1disbleng, GUIStyle.none);
            if (GUI.Button(new Rect(FaseleLeftEng, FaseleDokme2 + FaseleUp, TulDokme, ErtefaDokme), BtnTex2eng, GUIStyle.none) && once)
            {
                if (SoundSource.isPlaying == false)
                {
					ExitDisable = true;
                    Instantiate(EffectPrefab, new Vector3(-2f, -2.58f, 0f), Quaternion.identity);

                    SoundSourceStart.clip = SoundStart;
                    SoundSourceStart.Play();
                }
                once = false;
                FaseleDokme2 = FaseleDokme2 + 3;
                yield return new WaitForSeconds(0.1f);
                FaseleDokme2 = FaseleDokme2 - 3;
                yield return new WaitForSeconds(1);
                goFade = true;
                dokme = 2;
            }
            if (GUI.Button(new Rect(FaseleLeftEng, FaseleDokme3 + FaseleUp, TulDokme, ErtefaDokme), BtnTex3eng, GUIStyle.none) && once)
            {
                if (SoundSource.isPlaying == false)
                {
					ExitDisable = true;
                    Instantiate(EffectPrefab, new Vector3(-2f, -2.85f, 0f), Quaternion.identity);

                    SoundSource.clip = SoundClip;
                    SoundSource.Play();
                }
                once = false;
                FaseleDokme3 = FaseleDokme3 + 3;
                yield return new WaitForSeconds(0.1f);
                FaseleDokme3 = FaseleDokme3 - 3;
                yield return new WaitForSeconds(SoundSource.clip.length);
                goFade = true;
                dokme = 3;
            }
        }
    }

    /// <summary>
    /// The back key (Escape) asks whether to exit.
    /// </summary>
    public void Update()
    {
        // Escape only raises showexit. exitGui still hides the dialog while ExitDisable is set.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            showexit = true;
        }
    }

    public void OnGUI()
    {
        // A lower GUI depth draws on top, so this negative value places the menu above GUI drawn
        // at higher depths.
        GUI.depth = -400;
        GUI.skin = newSkin;
        // Scales the 800x480 layout around the top-left corner. On a 1600x960 screen, a button at
        // x 100 with width 200 draws at x 200 with width 400.
        GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
        // exitGui starts on every GUI event, layout and repaint included. Its synchronous part
        // draws the whole dialog or menu for that event.
        StartCoroutine(exitGui());
    }

    /// <summary>
    /// Chooses the exit dialog only when showexit is set and ExitDisable is clear. Otherwise it
    /// starts theFirstMenu, so the menu and the dialog never draw in the same event.
    /// </summary>
    public IEnumerator exitGui()
    {
        if (PlayerPrefs.GetString("lang") == "fa")
        {
            // Styles are looked up by name in the current skin, which OnGUI sets to newSkin. The
            // full-screen prompt uses "exit" and the four buttons use "rate".
            GUIStyle exitstyle = GUI.skin.GetStyle("exit");
            GUIStyle exitstylerate = GUI.skin.GetStyle("rate");
            if (showexit == true && ExitDisable == false)
            {
                // The Persian strings pass through Persian.Fix before drawing. Apart from the text
                // and styles, the fa and eng dialogs share the same positions and steps.
                GUI.Label(new Rect(0, 0, 800, 480), PersianFix.Persian.Fix("آیا میخواهید از بازی خارج شوید؟", 99), exitstyle);
                // Yes plays the click, shows a 3-pixel press for 0.1 s, waits for the clip and
                // then quits. Application.Quit has no effect in the editor.
                if (GUI.Button(new Rect(yesx, yesy, TulDokme, ErtefaDokme), PersianFix.Persian.Fix("بله", 99), exitstylerate))
                {
                    if (SoundSource.isPlaying == false)
                    {
                        SoundSource.clip = SoundClip;
                        SoundSource.Play();
                    }
                    yesy = yesy + 3;
                    yield return new WaitForSeconds(0.1f);
                    yesy = yesy - 3;
                    yield return new WaitForSeconds(SoundSource.clip.length);
                    Application.Quit();
                }
                // No follows the same press sequence, then clears showexit. Later events draw the
                // menu again, while once and ExitDisable stay as they were.
                if (GUI.Button(new Rect(nox, noy, TulDokme, ErtefaDokme), PersianFix.Persian.Fix("خیر", 99), exitstylerate))
                {
                    if (SoundSource.isPlaying == false)
                    {
                        SoundSource.clip = SoundClip;
                        SoundSource.Play();
                    }
                    noy = noy + 3;
                    yield return new WaitForSeconds(0.1f);
                    noy = noy - 3;
                    yield return new WaitForSeconds(SoundSource.clip.length);
                    showexit = false;
                }

				// The support button opens its page in the system browser after the click sound
				// finishes.
				if (GUI.Button(new Rect(ratex, RateHeight, TulDokme, ErtefaDokme), PersianFix.Persian.Fix("حمایت از سازندگان بازی", 99), exitstylerate))
				{
					if (SoundSource.isPlaying == false)
					{
						SoundSource.clip = SoundClip;
						SoundSource.Play();
					}
					RateHeight = RateHeight + 3;
					yield return new WaitForSeconds(0.1f);
					RateHeight = RateHeight - 3;
					yield return new WaitForSeconds(SoundSource.clip.length);
					Application.OpenURL("http://studiogames.example");
				}
				// The channel button follows the same sequence and opens the channel page.
				if (GUI.Button(new Rect(ratex, SocialHeight, TulDokme, ErtefaDokme), PersianFix.Persian.Fix("کانال تلگرام بازی", 99), exitstylerate))
				{
					if (SoundSource.isPlaying == false)
					{
						SoundSource.clip = SoundClip;
						SoundSource.Play();
					}
					SocialHeight = SocialHeight + 3;
					yield return new WaitForSeconds(0.1f);
					SocialHeight = SocialHeight - 3;
					yield return new WaitForSeconds(SoundSource.clip.length);
					Application.OpenURL("http://Telegram.me/ExampleStudioGames");
				}
            }
            else StartCoroutine(theFirstMenu());
        }
        // The eng dialog repeats the fa steps with the exitEng and rateEng styles and English
        // text.
        if (PlayerPrefs.GetString("lang") == "eng")
        {
            GUIStyle exitstyleEng = GUI.skin.GetStyle("exitEng");
            GUIStyle exitstylerateEng = GUI.skin.GetStyle("rateEng");
            if (showexit == true && ExitDisable == false)
            {
                GUI.Label(new Rect(0, 0, 800, 480), "Do you really want to exit?", exitstyleEng);
                if (GUI.Button(new Rect(yesx, yesy, TulDokme, ErtefaDokme), "Yes", exitstylerateEng))
                {
                    if (SoundSource.isPlaying == false)
                    {
                        SoundSource.clip = SoundClip;
                        SoundSource.Play();
                    }
                    yesy = yesy + 3;
                    yield return new WaitForSeconds(0.1f);
                    yesy = yesy - 3;
                    yield return new WaitForSeconds(SoundSource.clip.length);
                    Application.Quit();
                }
                if (GUI.Button(new Rect(nox, noy, TulDokme, ErtefaDokme), "No", exitstylerateEng))
                {
                    if (SoundSource.isPlaying == false)
                    {
                        SoundSource.clip = SoundClip;
                        SoundSource.Play();
                    }
                    noy = noy + 3;
                    yield return new WaitForSeconds(0.1f);
                    noy = noy - 3;
                    yield return new WaitForSeconds(SoundSource.clip.length);
                    showexit = false;
                }

				if (GUI.Button(new Rect(ratex, RateHeight, TulDokme, ErtefaDokme), "SUPPORT THE DEVELOPER", exitstylerateEng))
				{
					if (SoundSource.isPlaying == false)
					{
						SoundSource.clip = SoundClip;
						SoundSource.Play();
					}
					RateHeight = RateHeight + 3;
					yield return new WaitForSeconds(0.1f);
					RateHeight = RateHeight - 3;
					yield return new WaitForSeconds(SoundSource.clip.length);
					Application.OpenURL("http://studiogames.example");
				}
				if (GUI.Button(new Rect(ratex, SocialHeight, TulDokme, ErtefaDokme), "FOLLOW US ON TWITTER", exitstylerateEng))
				{
					if (SoundSource.isPlaying == false)
					{
						SoundSource.clip = SoundClip;
						SoundSource.Play();
					}
					SocialHeight = SocialHeight + 3;
					yield return new WaitForSeconds(0.1f);
					SocialHeight = SocialHeight - 3;
					yield return new WaitForSeconds(SoundSource.clip.length);
					Application.OpenURL("https://twitter.com/ExampleStudioGames");
				}
            }
            else StartCoroutine(theFirstMenu());
        }
    }

    /// <summary>
    /// Sets DeleteBul on the MusicManager of the object named MenuMusicManager. It does nothing
    /// when no object has that name, and it looks up the object a second time for the assignment.
    /// </summary>
    public virtual void DisableMusic()
    {
        if (GameObject.Find("MenuMusicManager"))
        {
            ((MusicManager)GameObject.Find("MenuMusicManager").GetComponent(typeof(MusicManager))).DeleteBul = true;
        }
    }

    public virtual void Main()
    {
    }
}
