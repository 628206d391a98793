/*
 * Waits for the Dialogue on this object to finish, then starts fading the screen to black and
 * turns on FadeOutAudio. Once the overlay is opaque and the audio volume is nearly silent, it
 * loads the next scene. Start polls every half second while OnGUI advances alpha on each GUI call,
 * so fadeDir is the only link between them.
 */
using UnityEngine;
using System.Collections;

public class ComeWithME : MonoBehaviour {
    public Texture2D fadeOutTexture; 
    private float fadeSpeed;
    public float alpha;
    private int fadeDir;
    private bool once;
    private bool once2;

    public ComeWithME()
    {
        fadeSpeed = 0.1f;
    }

    // Use this for initialization
    IEnumerator Start () {
	    while(once == false)
        {
            if (GetComponent<Dialogue>().Finished == true)
            {
                GetComponent<FadeOutAudio>().enabled = true;
                // With fadeDir at 1 and fadeSpeed 0.1, OnGUI adds about 0.1 alpha per second, so a
                // full fade takes roughly ten seconds.
                fadeDir = 1;
                once = true;
            }
            yield return new WaitForSeconds(0.5f);
        }

        while (once == true)
        {
            if ((alpha > 0.99f) && (once2 == false) && (GetComponent<FadeOutAudio>().Volume < 0.01f))
            {
                once2 = true;
                Application.LoadLevel("Episode03-02");
            }
            yield return new WaitForSeconds(0.5f);
        }
	}
    public void OnGUI()
    {
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(0, 0, 0, alpha);
        GUI.depth = -1000;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);

        if ((alpha > 0.99f) && (fadeDir == 1))
            alpha = 1;
    }
}
